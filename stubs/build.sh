#!/usr/bin/env bash
# Builds the stand-ins of stubs/ beside EvlaDor.exe in src/bin: libwininet.so (for "wininet.dll")
# and RegistrationServer.exe.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/../src/bin"
mkdir -p "$out"
gcc -shared -fPIC -Wall -o "$out/libwininet.so" "$here/wininet.c"
mcs -nologo -out:"$out/RegistrationServer.exe" "$here/RegistrationServer.cs"
