#!/bin/bash
# Starts Vallerix (MainForm, or Form2 with "Form2") with the stand-ins of stubs/: server.py for
# bp-portal.example and dev.transfer-service.example (an HTTP proxy on 127.0.0.1:${VALLERIX_PORT:-8181})
# and meter.py, the glucose meter on /dev/ttyUSB<n>. Under Xvfb when no DISPLAY is set.
# Usage: bash stubs/start.sh [Form2]
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$stubs") bin=$(dirname "$stubs")/bin port=${VALLERIX_PORT:-8181}
[ -f "$bin/Vallerix.exe" ] || (cd "$root" && dotnet build Vallerix.slnx)
state=$(mktemp -d /tmp/vallerix.XXXXXX)
mkdir -p "$state/updates"
for f in Vallerix.exe UpdDll.dll; do  # the update list of the files as they are: no update offered
    cp "$bin/$f" "$state/updates/"
    echo "$f|$(md5sum < "$bin/$f" | cut -d' ' -f1)|1.0.0" >> "$state/updates/list_of_files.txt"
done
export XDG_CONFIG_HOME=$state/config  # the private certificate store that server.py trusts its cert in
trap 'kill $server $meter 2>/dev/null; wait' EXIT
python3 "$stubs/server.py" --port "$port" --updates "$state/updates" --received "$state/received" \
    --state "$state" > "$state/server.out" 2> "$state/server.log" & server=$!
python3 "$stubs/meter.py" > "$state/meter.out" 2> "$state/meter.log" & meter=$!
until grep -q ready "$state/server.out" && grep -q ready "$state/meter.out"; do
    kill -0 $server $meter || { cat "$state"/*.log; exit 1; }
    sleep 0.2
done
echo "Vallerix: proxy 127.0.0.1:$port, meter $(cut -d' ' -f2 "$state/meter.out"), received XML in $state/received"
x=; [ -n "$DISPLAY" ] || x="xvfb-run -a"
cd "$bin" && $x env http_proxy=http://127.0.0.1:$port MONO_IOMAP=all LD_PRELOAD="$bin/libttyshim.so" mono Vallerix.exe "$@"
