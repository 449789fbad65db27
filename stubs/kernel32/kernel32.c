/* kernel32 stand-in for Mono: the one Win32 call GALSAREN imports, Sleep(milliseconds).
 * Module1.Sleep declares the argument as a C# long, so it arrives as a 64-bit integer.
 * Built by kernel32.targets into libkernel32.so beside the exe. */
#include <errno.h>
#include <stdint.h>
#include <time.h>

void Sleep(int64_t milliseconds)
{
    struct timespec left;

    if (milliseconds <= 0)
        return;
    left.tv_sec = (time_t)(milliseconds / 1000);
    left.tv_nsec = (long)(milliseconds % 1000) * 1000000L;
    /* Mono's signals (GC suspend) may interrupt the wait: sleep on for what is left. */
    while (nanosleep(&left, &left) == -1 && errno == EINTR)
        ;
}
