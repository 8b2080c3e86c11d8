#!/usr/bin/env bash
# 빌드하고 테스트용 PostgreSQL 클러스터(포트 TEST_PG_PORT, 기본 55433)를 띄운 뒤 xvfb 에서 테스트를 실행한다.
set -e
cd "$(dirname "$0")/.."
export TEST_PG_PORT=${TEST_PG_PORT:-55433}
dotnet build tests/NewInsManager.Tests.csproj -nologo -v q
db/pg.sh reset "$TEST_PG_PORT"
rm -rf tests/bin/home && mkdir -p tests/bin/home
HOME=$PWD/tests/bin/home LANG=ko_KR.UTF-8 MONO_IOMAP=all xvfb-run -a -s "-screen 0 1400x1000x24" \
  timeout -k 10 1800 mono tests/bin/Client/xunit.console.exe tests/bin/Client/NewInsManager.Tests.dll -parallel none -noshadow -noappdomain "$@"
