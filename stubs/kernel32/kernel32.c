/*
 * Stand-in for Windows' kernel32.dll under Mono on Linux.
 * Replaces the one kernel32 call the program makes: SetThreadExecutionState
 * (NativeMethods.cs, used by FormPrincipal's SaveEnergyOptions/RestoreEnergyOptions).
 * Linux has no such power request, so it keeps the last state asked for and returns the
 * previous one (ES_CONTINUOUS at start, as Windows does), never zero (zero = failure).
 * Built by stubs/kernel32/kernel32.targets into libkernel32.so beside VisualizadorCabecera.exe,
 * where Mono finds it for [DllImport("kernel32")].
 */
#include <stdint.h>

static uint32_t state = 0x80000000u;

uint32_t SetThreadExecutionState(uint32_t esFlags)
{
    uint32_t previous = state;
    state = esFlags;
    return previous;
}
