/* Stands in for SolveLib64.dll, the native solver engine SolverM's worker (LibCalculation.START)
   loads from prg_dir and starts through its export SolverStart. A plain stand-in that lets the
   managed code run: it does no analysis; it reports the end of the calculation once (Konec) and
   returns 0, the result code of a task solved without error. */
#include <stdint.h>

/* LibCalculation.Report (sequential layout). */
typedef struct {
    int32_t short1, short2, short3;
    int64_t long1, long2;
    double value, percentForce;
    int32_t status, messageId;
    const void *message1, *message2;
} Report;

typedef void (*ReportCallback)(int32_t kind, Report *report);

enum { eReport_Konec = 3 };

/* LibCalculation.EngineStart: strings are UTF-16 (CharSet.Unicode), cdecl. */
__attribute__((visibility("default")))
int32_t SolverStart(const uint16_t *eeFile, const uint16_t *spec, const uint16_t *lang,
                    float progressStart, float progressWidth, ReportCallback report, int32_t *stopFlag)
{
    (void)eeFile; (void)spec; (void)lang; (void)progressStart; (void)progressWidth; (void)stopFlag;
    if (report) {
        Report r = {0};
        report(eReport_Konec, &r);
    }
    return 0;
}
