/* Stands in for winspool.drv (the raw-printing calls) under Mono on Linux, through a dllmap.
   The bytes written between StartDocPrinter and EndDocPrinter become one raw job on the CUPS
   queue of the printer's name (an empty name means the default queue). */
#include <stdlib.h>
#include <string.h>
#include <cups/cups.h>

typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;
typedef struct { char *name; int job; } printer;

int OpenPrinterA(const char *name, printer **handle, void *defaults)
{
	cups_dest_t *dest = cupsGetNamedDest(CUPS_HTTP_DEFAULT, name && *name ? name : NULL, NULL);
	*handle = NULL;
	if (!dest)
		return 0;
	*handle = calloc(1, sizeof(printer));
	(*handle)->name = strdup(dest->name);
	cupsFreeDests(1, dest);
	return 1;
}

int ClosePrinter(printer *p)
{
	free(p->name);
	free(p);
	return 1;
}

int StartDocPrinterA(printer *p, int level, DOC_INFO_1A *di)
{
	const char *title = di && di->pDocName ? di->pDocName : "raw";
	p->job = cupsCreateJob(CUPS_HTTP_DEFAULT, p->name, title, 0, NULL);
	if (p->job && cupsStartDocument(CUPS_HTTP_DEFAULT, p->name, p->job, title, CUPS_FORMAT_RAW, 1) != HTTP_STATUS_CONTINUE)
		p->job = 0;
	return p->job;
}

int EndDocPrinter(printer *p)
{
	return p->job && cupsFinishDocument(CUPS_HTTP_DEFAULT, p->name) == IPP_STATUS_OK;
}

int StartPagePrinter(printer *p) { return p->job != 0; }

int EndPagePrinter(printer *p) { return p->job != 0; }

int WritePrinter(printer *p, const char *buf, int count, int *written)
{
	*written = 0;
	if (!p->job || cupsWriteRequestData(CUPS_HTTP_DEFAULT, buf, count) != HTTP_STATUS_CONTINUE)
		return 0;
	*written = count;
	return 1;
}
