#!/usr/bin/env bash
# Builds EvlaDor, its stand-ins and its tests, then runs the tests under Xvfb.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
xbuild /nologo /verbosity:quiet "$root/src/EvlaDor.csproj"
bash "$root/stubs/build.sh"
xbuild /nologo /verbosity:quiet "$root/tests/EvlaDor.Tests.csproj"
bash "$root/stubs/printer.sh"
# The cookie file is written into the current folder.
cd "$root/src/bin"
xvfb-run -a mono EvlaDor.Tests.exe "$@"
