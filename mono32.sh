#!/usr/bin/env bash
# Runs a .NET Framework program in a 32-bit Mono, as the native records assume 4-byte pointers.
# The first run sets that Mono up in .mono32/ (shared/NOTES.md says how); later runs find it ready.
set -e
dir="$(cd "$(dirname "$0")" && pwd)/.mono32"
if [ ! -x "$dir/usr/bin/mono-sgen" ]; then
  arch=i386; [ "$(dpkg --print-architecture)" = arm64 ] && arch=armhf
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  # mono-devel brings mono-runtime, the class libraries (ServiceModel among them) and the
  # facades that the xunit runner loads.
  apt-get install -y -qq mono-devel >/dev/null
  dpkg --add-architecture $arch
  apt-get update -qq
  apt-get install -y -qq libc6:$arch zlib1g:$arch libgssapi-krb5-2:$arch >/dev/null
  debs=$(mktemp -d); chmod 777 "$debs"
  (cd "$debs" && apt-get download -qq mono-runtime-sgen:$arch mono-runtime-common:$arch)
  for deb in "$debs"/*.deb; do dpkg-deb -x "$deb" "$dir"; done
  sed "s|\$mono_libdir|$dir/usr/lib|g" /etc/mono/config > "$dir/config"
fi
MONO_CONFIG="$dir/config" exec "$dir/usr/bin/mono-sgen" "$@"
