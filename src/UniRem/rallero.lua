-- Shared by the RalleRo panels: a key press runs RalleRo.exe with the remote and the key,
-- which hands the press on to the running program.
local ralleroExe = "xx_RalleRoExePath_xx";
local commandsPath = "xx_commandsPath_xx";

function rallero_press(remote, button)
	libs.os.start(ralleroExe, remote .. " " .. button);
end
