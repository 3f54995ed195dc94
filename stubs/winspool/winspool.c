/* 代替 Windows 的 winspool.drv：导出 OpenPrinter、GetPrinterA、ClosePrinter（PrintOrderBll 的 P/Invoke）。
 * run.sh 用 gcc 编成程序目录下的 libwinspool.Drv.so（Mono 按 DllImport 名 "winspool.Drv" 找到它）。
 * 这里的打印队列（CUPS）总能接收作业，所以 GetPrinterA 第 2 级给出的 PRINTER_INFO_2 的 Status 为 0（准备就绪）。 */
#include <stdint.h>
#include <string.h>

/* 与 PrintOrderBll.PRINTER_INFO_2 相同的顺序与布局（字符串为 ANSI 指针） */
typedef struct {
    char *pServerName;
    char *pPrinterName;
    char *pShareName;
    char *pPortName;
    char *pDriverName;
    char *pComment;
    char *pLocation;
    void *pDevMode;
    char *pSepFile;
    char *pPrintProcessor;
    char *pDatatype;
    char *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes;
    uint32_t Priority;
    uint32_t DefaultPriority;
    uint32_t StartTime;
    uint32_t UntilTime;
    uint32_t Status;
    uint32_t cJobs;
    uint32_t AveragePPM;
} PRINTER_INFO_2;

int OpenPrinter(const char *printerName, void **phPrinter, void *pDefault)
{
    *phPrinter = (void *)1;
    return 1;
}

int GetPrinterA(void *hPrinter, int level, unsigned char *pPrinter, int cbBuf, int *pcbNeeded)
{
    *pcbNeeded = sizeof(PRINTER_INFO_2);
    if (level != 2 || pPrinter == NULL || cbBuf < (int)sizeof(PRINTER_INFO_2))
        return 0;
    memset(pPrinter, 0, sizeof(PRINTER_INFO_2));   /* Status 0：准备就绪 */
    return 1;
}

int ClosePrinter(void *hPrinter)
{
    return 1;
}
