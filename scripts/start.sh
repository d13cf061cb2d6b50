#!/bin/bash
# Builds the program if needed and starts it under Mono from its output folder
# (DBConfig reads Config/DB.xml from the working directory); under Xvfb where there is no display.
set -e
cd "$(dirname "$0")/.."
dotnet build GALDALIA.UnionCatalog.WinUI/GALDALIA.UnionCatalog.WinUI.csproj
cd GALDALIA.UnionCatalog.WinUI/bin/Debug/net48
run=""
if [ -z "$DISPLAY" ]; then run="xvfb-run -a"; fi
MONO_IOMAP=all $run mono GALDALIA.UnionCatalog.WinUI.exe
