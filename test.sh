set -e
export BUILD_DROP=$(mktemp -d)
cp -r stubs/builds/42 $BUILD_DROP
mkdir $BUILD_DROP/9
check() { [ "$(dotnet run -- $1 | grep -c "$2")" = $3 ] || { echo "FAIL: $1"; exit 1; }; }
e='Debug, Result = Pass\|Release, Result = Fail'
check "" "$e" 2
check 42 "$e" 2
check 9 'Unable to find build results file in drop' 1
echo '3 passed, 0 failed'
