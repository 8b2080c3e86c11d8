#!/usr/bin/env bash
# 프로그램을 빌드하고, 프로젝트의 PostgreSQL 클러스터(포트 PGPORT, 기본 5432)를 띄운 뒤 실행한다.
# DISPLAY 가 없으면 xvfb-run 으로 실행한다.
set -e
cd "$(dirname "$0")"
dotnet build NewInsManager.csproj -nologo -v q
db/pg.sh start "${PGPORT:-5432}"
cd bin/Client
export LANG=ko_KR.UTF-8 MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono NewInsManager.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1400x1000x24" mono NewInsManager.exe "$@"
