#!/usr/bin/env bash
# Builds the launcher and the stand-in tools, lays them into a scratch copy of the stand-in game
# folder (run/, kept between starts so that saved settings stay) and starts the launcher there.
set -e
cd "$(dirname "$0")/.."
for project in src/AW2Launcher stubs/pack stubs/binkmix; do dotnet build -nologo -v q "$project"; done
[ -d run ] || cp -r stubs/game run
cp -r src/AW2Launcher/bin/Debug/net48/. run/
cp stubs/pack/bin/Debug/net48/pack.exe run/AW2Launcher/
cp stubs/binkmix/bin/Debug/net48/binkmix.exe "run/AW2Launcher/menu music/"
cd run
MONO_IOMAP=all exec mono AW2Launcher.exe
