#!/bin/sh
# Stand-in for Windows' registered file types: one ClassesRoot key (a folder, as Mono's registry
# keeps keys) per extension of /etc/mime.types. Usage: mkregistry.sh OUTDIR (MONO_REGISTRY_PATH).
set -e
out=${1:?usage: mkregistry.sh OUTDIR}
types=${MIME_TYPES:-/etc/mime.types}
[ -r "$types" ] || { echo "mkregistry.sh: $types missing (Debian package media-types)" >&2; exit 1; }
rm -rf "$out/ClassesRoot"
mkdir -p "$out/ClassesRoot"
# Registry keys ignore case: ".AMR" and ".amr" make one key.
sed -e 's/#.*//' "$types" | tr 'A-Z' 'a-z' | while read -r type exts; do
	for e in $exts; do
		mkdir -p "$out/ClassesRoot/.$e"
	done
done
