#!/usr/bin/env bash
# Installs what a fresh Debian machine lacks to build, test and run the site.
set -e
need=""
for p in mono-complete mono-fastcgi-server4 nginx mariadb-server libgdiplus; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
