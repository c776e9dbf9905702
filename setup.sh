#!/usr/bin/env bash
# Installs what the build, the tests and the program need on a bare Debian machine with the .NET SDK.
set -euo pipefail
PKGS="mono-complete xvfb x11-utils cups printer-driver-cups-pdf python3-aiosmtpd xdotool mariadb-server nginx mono-fastcgi-server4"
missing=""
for p in $PKGS; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $missing >/dev/null
fi
