#!/usr/bin/env bash
# ./run.sh test  : build, make sure MariaDB is up with the test database, run the tests under Mono.
# ./run.sh start : build, make sure MariaDB is up with the shop database, start the service under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
database() {
  mysqladmin -uroot ping >/dev/null 2>&1 || { service mariadb start || service mysql start; } >/dev/null
  mysql -uroot -e "CREATE USER IF NOT EXISTS 'nordalio'@'127.0.0.1' IDENTIFIED BY 'nordalio';
    GRANT ALL ON *.* TO 'nordalio'@'127.0.0.1'; CREATE DATABASE IF NOT EXISTS $1;"
  mysql -uroot "$1" < stubs/schema.sql
}
case "${1:-}" in
  test)
    database nordalio_test
    export XDG_DATA_HOME="$(mktemp -d)"   # the tests' own local application data (licence status, logs)
    dotnet build tests/NordaLio.Tests -c Release -nologo -v q
    runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    mono "$runner" tests/NordaLio.Tests/bin/Release/net48/NordaLio.Tests.dll -parallel none ;;
  start)
    database nordalio
    dotnet build src -c Release -nologo -v q
    exec mono src/bin/Release/net48/NordaLio.exe ;;
  *) echo "usage: $0 test|start" >&2; exit 2 ;;
esac
