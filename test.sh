#!/bin/bash
# Builds everything and runs the tests under Xvfb, with the board stand-in's serial shim loaded and
# Mono's registry kept in a folder of its own.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}"
stubs/printer/printer-up.sh >/dev/null
mkdir -p stubs/dynoboard/build
gcc -shared -fPIC -o stubs/dynoboard/build/ptyserial.so stubs/dynoboard/ptyserial.c -ldl
LD_PRELOAD="$PWD/stubs/dynoboard/build/ptyserial.so" xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test tests/miniPRO_Dyno_for_Windows.Tests.csproj -nologo "$@"
