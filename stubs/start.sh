#!/usr/bin/env bash
# Starts EvlaDor on this machine with its stand-ins: bash stubs/start.sh REFERENCE [PROGRAM]
# It builds the program and stubs/, writes EvlaDor.exe.config pointing the settings file and
# the web service at the registration server stand-in on 127.0.0.1:$EVLADOR_PORT (default 8765),
# starts that server (calls recorded in $EVLADOR_CALLS, default /tmp/evlador-calls.txt), starts
# the PDF printer, and puts the browser stand-in (iexplore.exe) on PATH.
set -e
here=$(cd "$(dirname "$0")" && pwd)
bin="$here/../src/bin"
port=${EVLADOR_PORT:-8765}
xbuild /nologo /verbosity:quiet "$here/../src/EvlaDor.csproj" >/dev/null
bash "$here/build.sh"
cat > "$bin/EvlaDor.exe.config" <<CONFIG
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <appSettings>
    <add key="EvlaDor.MyRegistry.InfoXML" value="http://127.0.0.1:$port/values.cod" />
    <add key="EvlaDor.LorvoVex.ProductRegistrations" value="http://127.0.0.1:$port/supportservice/productregistrations.asmx" />
  </appSettings>
</configuration>
CONFIG
mono "$bin/RegistrationServer.exe" "$port" "$here/values.xml" "${EVLADOR_CALLS:-/tmp/evlador-calls.txt}" &
server=$!
trap 'kill $server' EXIT
bash "$here/printer.sh" || echo "start.sh: no printer stand-in (cupsd needs root)" >&2
export PATH="$here:$PATH"
cd "$bin"
if [ -n "$DISPLAY" ]; then mono EvlaDor.exe "$@"; else xvfb-run -a mono EvlaDor.exe "$@"; fi
