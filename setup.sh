#!/usr/bin/env bash
# 프로그램과 테스트에 필요한 Debian 패키지를 설치하고 ko_KR.UTF-8 로캘을 만든다.
set -e
SUDO=; [ "$(id -u)" -ne 0 ] && SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
$SUDO apt-get update -q
$SUDO apt-get install -y -q mono-devel libgdiplus xvfb xauth fonts-nanum postgresql unixodbc odbc-postgresql sqlite3 locales
if ! locale -a | grep -qi '^ko_KR.utf8$'; then
  $SUDO sed -i 's/^# *ko_KR.UTF-8 UTF-8/ko_KR.UTF-8 UTF-8/' /etc/locale.gen
  grep -q '^ko_KR.UTF-8 UTF-8' /etc/locale.gen || echo 'ko_KR.UTF-8 UTF-8' | $SUDO tee -a /etc/locale.gen >/dev/null
  $SUDO locale-gen
fi
