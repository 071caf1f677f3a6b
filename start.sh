#!/usr/bin/env bash
# Builds the program, lays the installer's part (stubs/installer.sh) into .run/ once, and opens
# the program with its stand-ins, under Xvfb when there is no display.
# Usage: ./start.sh [tool from device std|opt [ethsetuptool|x] [queue]]   (default: Config menu POS80 std)
set -e
cd "$(dirname "$0")"
dotnet build PrinterConfig.slnx -v q -nologo
run=$PWD/.run
[ -d "$run/registry" ] || bash stubs/installer.sh "$run" Config_ValueAdd_UserInterface/bin/Debug/net48
export MONO_REGISTRY_PATH=$run/registry STUB_STATE_DIR=$run/state MONO_IOMAP=all LANG=en_US.UTF-8
exe=Config_ValueAdd_UserInterface/bin/Debug/net48/Config_ValueAdd_UserInterface.exe
[ $# -gt 0 ] || set -- Config menu POS80 std
if [ -n "${DISPLAY:-}" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
