#!/bin/bash
# board-up.sh - plugs in the dyno board stand-in (a device stand-in).
#
# Does what plugging the board's USB cable in does on Windows: a serial port appears and Windows
# records it under the board's USB vendor/product id. Here:
#   - builds ptyserial.so (the LD_PRELOAD shim that lets Mono open a pty as a serial port) into
#     build/ next to this script, when it is missing or older than ptyserial.c;
#   - makes a pty pair with socat, one end linked as /dev/ttyUSB<n> (the first free n, or
#     $DYNO_PORT), the other end for the board;
#   - starts board.py on the board end in the background, with this script's arguments
#     (board.py --help lists them);
#   - records the port in Mono's registry ($MONO_REGISTRY_PATH, required) under
#     HKLM\SYSTEM\CurrentControlSet\Enum\USB\VID_16D0&PID_0C2B\<instance>\Device Parameters,
#     value PortName = /dev/ttyUSB<n>.
# Prints port=, socat_pid=, board_pid=, pid_file= and returns once the port exists.
# board-down.sh unplugs it again.
#
# Usage: MONO_REGISTRY_PATH=DIR [DYNO_PORT=N] board-up.sh [board.py options]
set -euo pipefail

here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
build="$here/build"

if [ -z "${MONO_REGISTRY_PATH:-}" ]; then
    echo "board-up.sh: set MONO_REGISTRY_PATH to the Mono registry folder the program uses" >&2
    exit 1
fi
for tool in socat gcc python3; do
    if ! command -v "$tool" >/dev/null; then
        echo "board-up.sh: $tool is missing (Debian package: $tool)" >&2
        exit 1
    fi
done

mkdir -p "$build"

# The shim, rebuilt when the source is newer.
if [ ! -f "$build/ptyserial.so" ] || [ "$here/ptyserial.c" -nt "$build/ptyserial.so" ]; then
    gcc -shared -fPIC -o "$build/ptyserial.so" "$here/ptyserial.c" -ldl
fi

# Arguments are checked before anything is started.
python3 "$here/board.py" --check-args "$@" >/dev/null

# The port: $DYNO_PORT, or the first /dev/ttyUSB<n> not there yet.
if [ -n "${DYNO_PORT:-}" ]; then
    n="$DYNO_PORT"
    if ! [[ "$n" =~ ^[0-9]+$ ]]; then
        echo "board-up.sh: DYNO_PORT must be a number, got '$n'" >&2
        exit 1
    fi
    if [ -e "/dev/ttyUSB$n" ] || [ -L "/dev/ttyUSB$n" ]; then
        echo "board-up.sh: /dev/ttyUSB$n is already there (board-down.sh removes a board's port)" >&2
        exit 1
    fi
else
    n=0
    while [ -e "/dev/ttyUSB$n" ] || [ -L "/dev/ttyUSB$n" ]; do
        n=$((n + 1))
    done
fi
port="/dev/ttyUSB$n"
name="ttyUSB$n"
board_end="$build/$name.board"
pid_file="$build/$name.pid"
rm -f "$board_end"

# The pty pair: the program's end as /dev/ttyUSB<n>, the board's end in build/.
socat -d -d "pty,raw,echo=0,link=$port" "pty,raw,echo=0,link=$board_end" \
    >"$build/$name.socat.log" 2>&1 </dev/null &
socat_pid=$!
for _ in $(seq 100); do
    if [ -e "$port" ] && [ -e "$board_end" ]; then
        break
    fi
    if ! kill -0 "$socat_pid" 2>/dev/null; then
        break
    fi
    sleep 0.05
done
if ! [ -e "$port" ] || ! [ -e "$board_end" ]; then
    echo "board-up.sh: socat did not make the pty pair; see $build/$name.socat.log" >&2
    kill "$socat_pid" 2>/dev/null || true
    exit 1
fi

# The board, writing to its end in the background.
python3 "$here/board.py" "$board_end" "$@" >"$build/$name.board.log" 2>&1 </dev/null &
board_pid=$!
sleep 0.2
if ! kill -0 "$board_pid" 2>/dev/null; then
    echo "board-up.sh: board.py ended at once; see $build/$name.board.log" >&2
    kill "$socat_pid" 2>/dev/null || true
    exit 1
fi

# The record Windows makes for the plugged-in device. Mono keeps key names in lower case, one
# folder a key, and the key's values in values.xml.
instance="$MONO_REGISTRY_PATH/LocalMachine/system/currentcontrolset/enum/usb/vid_16d0&pid_0c2b/dynoboard_$(echo "$name" | tr 'A-Z' 'a-z')"
mkdir -p "$instance/device parameters"
printf '<values>\n<value name="PortName"\ntype="string">%s</value>\n</values>\n' "$port" \
    >"$instance/device parameters/values.xml"

# The pid file can be sourced by a shell; board-down.sh reads it.
{
    echo "port='$port'"
    echo "socat_pid=$socat_pid"
    echo "board_pid=$board_pid"
    echo "board_end='$board_end'"
    echo "registry_key='$instance'"
} >"$pid_file"

echo "port=$port"
echo "socat_pid=$socat_pid"
echo "board_pid=$board_pid"
echo "pid_file=$pid_file"
