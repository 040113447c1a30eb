#!/usr/bin/env bash
# Installs what the build, the program and the tests need on Debian, when it is missing.
set -e
need=""
for pkg in mono-complete xvfb xauth socat gcc fonts-dejavu-core; do
  dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
