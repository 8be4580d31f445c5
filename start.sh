#!/usr/bin/env bash
# Starts the game: the server stand-in (stubs/GameServer) on a free port and the player (002_AlraRio/Player)
# against it; the server stops when the player exits. Builds both first when their sources changed.
#   ./start.sh [--data DIR] [--fail-appinfo] [--fail-protocol] [--encrypt-appinfo] [player args]
#   --data DIR            the server's data folder (default stubs/GameServer/data)
#   player args           --run DIR, --frames N, --seconds S (see 002_AlraRio/Player/Program.cs)
# Standard input goes to the player: tap <path>, drag <path> <dx> <dy>, pause on|off, key <KeyCode>, quit.
set -e
player=002_AlraRio/Player/bin/Debug/net48/Player.exe
server=stubs/GameServer/bin/Debug/net48/GameServer.exe
run=002_AlraRio/Player/run
server_args=()
player_args=()
while [ $# -gt 0 ]; do
    case "$1" in
        --data) server_args+=(--data "$(realpath "$2")"); shift 2 ;;
        --fail-appinfo|--fail-protocol|--encrypt-appinfo) server_args+=("$1"); shift ;;
        --run) run=$(realpath -m "$2"); player_args+=(--run "$run"); shift 2 ;;
        *) player_args+=("$1"); shift ;;
    esac
done
cd "$(dirname "$0")"

for exe in "$player" "$server"; do
    if [ ! -f "$exe" ] || [ -n "$(find 002_AlraRio stubs \( -name '*.cs' -o -name '*.csproj' -o -name '*.c' -o -name '*.h' -o -name Makefile \) -newer "$exe" -not -path '*/obj/*' | head -n 1)" ]; then
        dotnet build -nologo -v q 002_AlraRio/Player/Player.csproj </dev/null
        dotnet build -nologo -v q stubs/GameServer/GameServer.csproj </dev/null
        touch "$player" "$server"
        break
    fi
done

port=8011
while (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do
    port=$((port + 1))
done
mkdir -p "$run"
mono "$server" --port "$port" "${server_args[@]}" </dev/null >"$run/server.log" 2>&1 &
server_pid=$!
trap 'kill "$server_pid" 2>/dev/null || true' EXIT
for _ in $(seq 100); do
    grep -q listening "$run/server.log" && break
    kill -0 "$server_pid" 2>/dev/null || { cat "$run/server.log"; exit 1; }
    sleep 0.1
done
echo "server stand-in on http://127.0.0.1:$port/ (log: $run/server.log)"
status=0
mono "$player" --port "$port" "${player_args[@]}" || status=$?
exit "$status"
