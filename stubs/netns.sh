#!/usr/bin/env bash
# Test network for ReaderLib.Net (no real device or outside address is ever reached): two network
# namespaces joined by one veth pair on 198.18.7.0/24. The device end (rlnet-dev, 198.18.7.2)
# runs stubs/NetModules, the stand-in for five network modules; the given command runs in the
# host end (rlnet-host, 198.18.7.1) with READERLIB_NETNS set, and its exit code is returned.
# Namespaces left by an earlier run are removed first, and everything is removed at the end.
# Usage (as root, after dotnet build ReaderLib.slnx): bash stubs/netns.sh COMMAND [ARGS...]
set -u
HOST_NS=rlnet-host DEV_NS=rlnet-dev HOST_IP=198.18.7.1 DEV_IP=198.18.7.2
exe=$(cd "$(dirname "$0")" && pwd)/NetModules/bin/Debug/net48/NetModules.exe
log=${NETMODULES_LOG:-/tmp/netmodules.log}
[ $# -gt 0 ] || { echo "usage: bash stubs/netns.sh COMMAND [ARGS...]" >&2; exit 2; }
[ -f "$exe" ] || { echo "netns.sh: $exe missing; run dotnet build ReaderLib.slnx first" >&2; exit 2; }

pid= cmd=
cleanup() {
    [ -n "$cmd" ] && kill "$cmd" 2>/dev/null
    [ -n "$pid" ] && kill "$pid" 2>/dev/null && wait "$pid" 2>/dev/null
    ip netns del $HOST_NS 2>/dev/null
    ip netns del $DEV_NS 2>/dev/null
    return 0
}
cleanup
trap cleanup EXIT

set -e
ip netns add $HOST_NS
ip netns add $DEV_NS
ip link add rlnet-h netns $HOST_NS type veth peer name rlnet-d netns $DEV_NS
ip -n $HOST_NS addr add $HOST_IP/24 dev rlnet-h
ip -n $DEV_NS addr add $DEV_IP/24 dev rlnet-d
for ns in $HOST_NS $DEV_NS; do ip -n $ns link set lo up; done
ip -n $HOST_NS link set rlnet-h up
ip -n $DEV_NS link set rlnet-d up
set +e

ip netns exec $DEV_NS mono "$exe" $DEV_IP rlnet-d >"$log" 2>&1 &
pid=$!
for i in $(seq 150); do grep -q listening "$log" && break; sleep 0.1; done
grep -q listening "$log" || { echo "netns.sh: module stand-in did not start:" >&2; cat "$log" >&2; exit 2; }

READERLIB_NETNS=$HOST_NS ip netns exec $HOST_NS "$@" &
cmd=$!
trap 'kill $cmd 2>/dev/null' TERM INT HUP
wait $cmd; rc=$?
while kill -0 $cmd 2>/dev/null; do wait $cmd; rc=$?; done
exit $rc
