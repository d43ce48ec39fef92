#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins of stubs/ (see README.md).
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all MONO_REGISTRY_PATH="$here/bin/registry" PATH="$here/stubs/bin:$PATH"
# The order form prints to CUPS' PDF printer.
. "$here/stubs/imprimante.sh"
cd "$here/bin" && exec mono SpeedSearchCs.exe "$@"
