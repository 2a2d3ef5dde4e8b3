#!/bin/bash
# Stand-in for the serial line to the instrument: socat joins a pseudo-terminal, linked as LINK,
# to the device stand-in's TCP port on 127.0.0.1, and makes it anew each time the program closes
# the port. It also builds modemlines.so, which the program's mono needs in LD_PRELOAD to open
# a pseudo-terminal.
# Usage: stubs/serial-line.sh [TCP port, default 2323] [LINK, default /dev/ttyUSB9]
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-2323}
link=${2:-/dev/ttyUSB9}
gcc -shared -fPIC -o "$here/modemlines.so" "$here/modemlines.c" -ldl
echo "Serial line $link to 127.0.0.1:$port; start the program with LD_PRELOAD=$here/modemlines.so"
while true; do
    socat pty,link="$link",raw,echo=0,wait-slave tcp:127.0.0.1:"$port" || sleep 1
done
