include("../rallero.lua");

--@help xx_pressRemoteButton_xx
--@param remote:number xx_numberOfRemote_xx
--@param button:number xx_numberOfButton_xx
actions.PressButton = function (remote, button)
	rallero_press(remote, button);
end
