#!/bin/bash
# Starts the dyno program with its stand-ins: builds it, starts the printer queue, plugs in the
# board stand-in on /dev/ttyUSB<n> and runs the program through the host that raises the serial
# port's DataReceived events (Mono never raises them). Needs a display: on a machine without one,
# run it as `xvfb-run -a ./start.sh`.
# Arguments go to the board stand-in, e.g. `./start.sh --units 2 --type 1` (see stubs/dynoboard/board.py).
# MAESTRO_DEVICES=00012345 ./start.sh plugs in one Maestro servo controller stand-in.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.dyno-registry}"
dotnet build src/miniPRO_Dyno_for_Windows.csproj -o out/app -v q -nologo
dotnet build stubs/dynoboard/Host/DynoHost.csproj -o out/host -v q -nologo
stubs/printer/printer-up.sh
stubs/dynoboard/board-up.sh "$@"
trap 'stubs/dynoboard/board-down.sh --all' EXIT
LD_PRELOAD="$PWD/stubs/dynoboard/build/ptyserial.so" mono out/host/DynoHost.exe out/app/miniPRO_Dyno_for_Windows.exe
