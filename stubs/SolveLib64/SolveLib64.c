/* Stands in for SolveLib64.dll, the native solver engine SolverM's worker (LibCalculation.START)
   loads from prg_dir and starts through its export SolverStart. A plain stand-in that lets the
   managed code run: it does no analysis. For the linear solver (spec "solver", CALCULATION =
   LINEAR in the task's .PRO) it writes the result file of each analysis of the .PRO's CASE list,
   <name>.RO<id in NDIGITS digits>, in the layout SolverMc.SolverResultFile reads ("SMRES1"): every
   node of the task's mesh (.XYZ) and every beam element (.E1D) with zero deformations and forces.
   Then it reports the end of the calculation once (Konec) and returns 0, the result code of a
   task solved without error. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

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

/* UTF-16 to UTF-8 (paths and names are ASCII or BMP here). */
static void utf8(const uint16_t *w, char *s, size_t cap)
{
    size_t n = 0;
    for (; *w && n + 4 < cap; w++) {
        uint32_t c = *w;
        if (c < 0x80) s[n++] = (char)c;
        else if (c < 0x800) { s[n++] = 0xC0 | (c >> 6); s[n++] = 0x80 | (c & 63); }
        else { s[n++] = 0xE0 | (c >> 12); s[n++] = 0x80 | ((c >> 6) & 63); s[n++] = 0x80 | (c & 63); }
    }
    s[n] = 0;
}

static void chomp(char *s) { s[strcspn(s, "\r\n")] = 0; }

static long fileSize(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fclose(f);
    return n;
}

/* Zero results of the linear analyses listed in <base>.PRO. */
static void writeLinearResults(const char *base)
{
    char path[4096], line[4096];
    snprintf(path, sizeof path, "%s.PRO", base);
    FILE *pro = fopen(path, "r");
    if (!pro) return;
    int ids[256], nIds = 0, digits = 6, linear = 0, model = 3, inCase = 0;
    while (fgets(line, sizeof line, pro)) {
        char *v = strchr(line, '=');
        if (!strncmp(line, "NDIGITS", 7) && v) digits = atoi(v + 1);
        else if (!strncmp(line, "MODEL", 5) && v) model = atoi(v + 1);
        else if (!strncmp(line, "CALCULATION", 11) && v) linear = strstr(v, "LINEAR") && !strstr(v, "NONLIN");
        /* CASE = id, id, ... (a long list goes on over lines that end with a comma) */
        if (!strncmp(line, "CASE ", 5) && v) v++; else if (inCase) v = line; else continue;
        chomp(line);
        inCase = line[0] && line[strlen(line) - 1] == ',';
        for (char *t = strtok(v, " ,"); t && nIds < 256; t = strtok(NULL, " ,")) ids[nIds++] = atoi(t);
    }
    fclose(pro);
    if (!linear) return;

    int dim = (model == 10 || model == 15) ? 2 : 3;
    snprintf(path, sizeof path, "%s.XYZ", base);
    int32_t nodes = (int32_t)(fileSize(path) / (8 * dim));
    snprintf(path, sizeof path, "%s.E1D", base);
    int32_t beams = (int32_t)(fileSize(path) / 8);
    double u[6] = {0};
    float f[12] = {0};
    for (int i = 0; i < nIds; i++) {
        snprintf(path, sizeof path, "%s.RO%0*d", base, digits, ids[i]);
        FILE *r = fopen(path, "wb");
        if (!r) continue;
        int32_t head[2] = { 1, ids[i] }; /* FEM base type 1: linear */
        fwrite("SMRES1", 1, 6, r);
        fwrite(head, sizeof(int32_t), 2, r);
        fwrite(&nodes, sizeof nodes, 1, r);
        for (int32_t n = 1; n <= nodes; n++) { fwrite(&n, sizeof n, 1, r); fwrite(u, sizeof(double), 6, r); }
        fwrite(&beams, sizeof beams, 1, r);
        for (int32_t e = 1; e <= beams; e++) { fwrite(&e, sizeof e, 1, r); fwrite(f, sizeof(float), 12, r); }
        fclose(r);
    }
}

/* LibCalculation.EngineStart: strings are UTF-16 (CharSet.Unicode), cdecl. The EE$ file holds
   the system, the task name and its working folder on its first three lines. */
__attribute__((visibility("default")))
int32_t SolverStart(const uint16_t *eeFile, const uint16_t *spec, const uint16_t *lang,
                    float progressStart, float progressWidth, ReportCallback report, int32_t *stopFlag)
{
    (void)lang; (void)progressStart; (void)progressWidth; (void)stopFlag;
    char ee[4096], sp[64], name[1024] = "", dir[4096] = "", base[4096];
    utf8(eeFile, ee, sizeof ee);
    utf8(spec, sp, sizeof sp);
    FILE *f = fopen(ee, "r");
    if (f) {
        if (fgets(name, sizeof name, f) && fgets(name, sizeof name, f) && fgets(dir, sizeof dir, f)) {
            chomp(name);
            chomp(dir);
            snprintf(base, sizeof base, "%s/%s", dir, name);
            if (!strcmp(sp, "solver") && name[0] && dir[0]) writeLinearResults(base);
        }
        fclose(f);
    }
    if (report) {
        Report r = {0};
        report(eReport_Konec, &r);
    }
    return 0;
}
