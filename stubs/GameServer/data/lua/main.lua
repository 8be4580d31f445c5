-- Stand-in for the game's Lua main (the game's scripts are not in the repository): the table the boot starts and updates.
local main = { frames = 0, started = false }
-- The boot test reads the table through this global.
BootMain = main

function main:Start()
    self.started = true
    Util.LogInfo("main", "Start")
end

function main:Update()
    self.frames = self.frames + 1
    if self.frames == 1 then
        Util.LogInfo("main", "Update")
    end
end

return main
