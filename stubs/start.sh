#!/usr/bin/env bash
# Starts the program with its stand-ins: builds it, runs stubs/StandInServer (sign-in, licence,
# diagnostic and shop stand-ins) at the address setting.ini names, then the program under Mono
# (inside xvfb-run when there is no display). The server stops when the program ends.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build 防盗编程器.csproj -nologo -v q || exit 1
dotnet build stubs/StandInServer/StandInServer.csproj -nologo -v q || exit 1
prefix=$(sed -n 's#^signin=\(http://[^/]*/\).*#\1#p' bin/Debug/net48/setting.ini)
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe "$prefix" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
cd bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  mono 防盗编程器.exe
else
  xvfb-run -a mono 防盗编程器.exe
fi
