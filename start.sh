#!/usr/bin/env bash
# Starts the web service stand-in on 127.0.0.1:5080, then the program under Mono (on the
# user's display, or in a virtual one when there is none); stops the stand-in afterwards.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo stubs/SerwerWebApi
dotnet build -v q -nologo src
dotnet stubs/SerwerWebApi/bin/Debug/net10.0/SerwerWebApi.dll --urls http://127.0.0.1:5080 >/dev/null &
serwer=$!
trap 'kill $serwer' EXIT
sleep 3
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    LANG=pl_PL.UTF-8 mono Obiadek43.exe
else
    LANG=pl_PL.UTF-8 xvfb-run -a -s "-screen 0 1280x1024x24" mono Obiadek43.exe
fi
