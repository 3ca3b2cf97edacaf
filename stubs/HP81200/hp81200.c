/* Stand-in for HP81200.DLL, the HP 81200 data generator/analyzer's VXIplug&play driver (a device): the functions
 * that the wrapper's VPP overrides and its example jobs call (session, ports, terminals, sequence, system triggers),
 * on a plain in-memory device state that lives as long as the process, as the instrument keeps its state between
 * sessions. A call on something that does not exist returns a VISA error status; hp81200_error_message explains it. */
#include <stdio.h>
#include <string.h>

#define VI_SUCCESS 0
#define VI_ERROR_INV_OBJECT ((int)0xBFFF000E)
#define VI_ERROR_RSRC_NFOUND ((int)0xBFFF0011)
#define VI_ERROR_ALLOC ((int)0xBFFF003C)
#define VI_WARN_UNKNOWN_STATUS ((int)0x3FFF0085)
#define ERR_PORT ((int)0xBFFC0901)        /* instrument-specific errors: VI_INSTR_ERROR_OFFSET + n */
#define ERR_TERMINAL ((int)0xBFFC0902)
#define ERR_POSITION ((int)0xBFFC0903)
#define ERR_PORT_TYPE ((int)0xBFFC0904)
#define ERR_CLOCK_GROUP ((int)0xBFFC0905)
#define ERR_NOT_CONNECTED ((int)0xBFFC0906)
#define ERR_NO_SEQUENCE ((int)0xBFFC0907)

#define NAME 256   /* VXIplug&play string results without a size: ViChar[256] */
#define MAX_PORTS 64
#define MAX_TERMINALS 64
#define MAX_SESSIONS 256
#define CLOCK_GROUPS 2   /* clock groups 0 and 1 */
#define TEXT 4096

static const char *const port_types = "PGEN1B,ANLZ1B";   /* the port types the fitted modules offer */

typedef struct { char name[NAME], connector[NAME]; } terminal_t;
typedef struct { char cls[NAME], type[NAME], name[NAME]; int n; terminal_t t[MAX_TERMINALS]; } port_t;
typedef struct { double delay, mux, high, low, term, impedance; char source[NAME]; } trigger_out_t;

static struct {
	port_t ports[MAX_PORTS]; int nports;
	char sequence[TEXT], events[TEXT]; int started;
	double trigger_in_term; trigger_out_t out[CLOCK_GROUPS];
	int last_error;
} dev;
static int sessions[MAX_SESSIONS];

static void put(char *dst, int size, const char *src)
{
	if (size > 0) snprintf(dst, size, "%s", src);
}

static int fail(int status) { dev.last_error = status; return status; }

#define SESSION(vi) if ((vi) < 1 || (vi) > MAX_SESSIONS || !sessions[(vi) - 1]) return VI_ERROR_INV_OBJECT

static port_t *find_port(const char *cls, int number)
{
	for (int i = 0; i < dev.nports; i++)
		if (strcmp(dev.ports[i].cls, cls) == 0 && --number == 0) return &dev.ports[i];
	return NULL;
}

static terminal_t *find_terminal(const char *cls, int port, int number, int *status)
{
	port_t *p = find_port(cls, port);
	if (!p) { *status = fail(ERR_PORT); return NULL; }
	if (number < 1 || number > p->n) { *status = fail(ERR_TERMINAL); return NULL; }
	return &p->t[number - 1];
}

#define PORT(p, cls, number) port_t *p = find_port(cls, number); if (!p) return fail(ERR_PORT)
#define TERMINAL(t, cls, port, number) int status_; terminal_t *t = find_terminal(cls, port, number, &status_); if (!t) return status_
#define GROUP(g) if ((g) < 0 || (g) >= CLOCK_GROUPS) return fail(ERR_CLOCK_GROUP)

/* ---- session and VXIplug&play utility functions ---- */

int hp81200_reset(int vi)
{
	SESSION(vi);
	memset(&dev, 0, sizeof dev);
	return VI_SUCCESS;
}

int hp81200_init(const char *resourceName, int idQuery, int reset, int *vi)
{
	*vi = 0;
	if (!resourceName || !*resourceName) return VI_ERROR_RSRC_NFOUND;
	for (int i = 0; i < MAX_SESSIONS; i++)
		if (!sessions[i]) {
			sessions[i] = 1;
			*vi = i + 1;
			return reset ? hp81200_reset(*vi) : VI_SUCCESS;
		}
	return VI_ERROR_ALLOC;
}

int hp81200_close(int vi)
{
	SESSION(vi);
	sessions[vi - 1] = 0;
	return VI_SUCCESS;
}

int hp81200_error_message(int vi, int statusCode, char *message)
{
	static const struct { int status; const char *text; } texts[] = {
		{ VI_SUCCESS, "No error" },
		{ VI_ERROR_INV_OBJECT, "Invalid session handle" },
		{ VI_ERROR_RSRC_NFOUND, "Resource not found" },
		{ VI_ERROR_ALLOC, "No more sessions can be opened" },
		{ ERR_PORT, "Port does not exist" },
		{ ERR_TERMINAL, "Terminal does not exist" },
		{ ERR_POSITION, "Position, number or distance out of range" },
		{ ERR_PORT_TYPE, "Port type not available for this port class" },
		{ ERR_CLOCK_GROUP, "Clock group does not exist" },
		{ ERR_NOT_CONNECTED, "Terminal is not connected" },
		{ ERR_NO_SEQUENCE, "No sequence defined" },
	};
	for (unsigned i = 0; i < sizeof texts / sizeof texts[0]; i++)
		if (texts[i].status == statusCode) { put(message, NAME, texts[i].text); return VI_SUCCESS; }
	put(message, NAME, "Unknown status code");
	return VI_WARN_UNKNOWN_STATUS;
}

int hp81200_error_query(int vi, int *errorCode, char *errorMessage)
{
	SESSION(vi);
	*errorCode = dev.last_error;
	hp81200_error_message(vi, dev.last_error, errorMessage);
	dev.last_error = VI_SUCCESS;
	return VI_SUCCESS;
}

int hp81200_self_test(int vi, short *selfTestResult, char *selfTestMessage)
{
	SESSION(vi);
	*selfTestResult = 0;
	put(selfTestMessage, NAME, "Self test passed");
	return VI_SUCCESS;
}

int hp81200_revision_query(int vi, char *driverRevision, char *firmwareRevision)
{
	SESSION(vi);
	put(driverRevision, NAME, "HP81200 stand-in 1.0");
	put(firmwareRevision, NAME, "none (in-memory device)");
	return VI_SUCCESS;
}

/* ---- ports ---- */

static int type_available(const char *type)
{
	size_t n = strlen(type);
	for (const char *s = port_types; (s = strstr(s, type)) != NULL; s += n)
		if ((s == port_types || s[-1] == ',') && (s[n] == ',' || s[n] == 0)) return 1;
	return 0;
}

int hp81200_portCreation(int vi, const char *portClass, const char *portType, int numberofTerminals, const char *portName)
{
	SESSION(vi);
	if (!type_available(portType)) return fail(ERR_PORT_TYPE);
	if (dev.nports == MAX_PORTS || numberofTerminals < 0 || numberofTerminals > MAX_TERMINALS) return fail(ERR_POSITION);
	port_t *p = &dev.ports[dev.nports++];
	memset(p, 0, sizeof *p);
	put(p->cls, NAME, portClass);
	put(p->type, NAME, portType);
	put(p->name, NAME, portName);
	p->n = numberofTerminals;
	for (int i = 0; i < p->n; i++) snprintf(p->t[i].name, NAME, "Terminal%d", i + 1);
	return VI_SUCCESS;
}

int hp81200_portDelete(int vi, const char *portClass, int portNumber)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	int i = (int)(p - dev.ports);
	memmove(p, p + 1, (size_t)(--dev.nports - i) * sizeof *p);
	return VI_SUCCESS;
}

int hp81200_portRename(int vi, const char *portClass, int portNumber, const char *newPortName)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	put(p->name, NAME, newPortName);
	return VI_SUCCESS;
}

int hp81200_portName_Q(int vi, const char *portClass, int portNumber, char *portName)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	put(portName, NAME, p->name);
	return VI_SUCCESS;
}

int hp81200_portType_Q(int vi, const char *portClass, int portNumber, char *portType)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	put(portType, NAME, p->type);
	return VI_SUCCESS;
}

int hp81200_portAvailableTypes_Q(int vi, const char *portClass, char *availableTypes)
{
	SESSION(vi);
	put(availableTypes, NAME, port_types);
	return VI_SUCCESS;
}

int hp81200_portNameList_Q(int vi, const char *portClass, int bufferSize, char *listofPortNames)
{
	SESSION(vi);
	char list[TEXT] = "";
	for (int i = 0; i < dev.nports; i++)
		if (strcmp(dev.ports[i].cls, portClass) == 0)
			snprintf(list + strlen(list), sizeof list - strlen(list), "%s%s", *list ? "," : "", dev.ports[i].name);
	put(listofPortNames, bufferSize, list);
	return VI_SUCCESS;
}

/* ---- terminals ---- */

int hp81200_terminalCreation(int vi, const char *portClass, int portNumber, const char *terminalName, int position)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	if (p->n == MAX_TERMINALS || position < 1 || position > p->n + 1) return fail(ERR_POSITION);
	memmove(&p->t[position], &p->t[position - 1], (size_t)(p->n++ - position + 1) * sizeof p->t[0]);
	memset(&p->t[position - 1], 0, sizeof p->t[0]);
	put(p->t[position - 1].name, NAME, terminalName);
	return VI_SUCCESS;
}

int hp81200_terminalNameList_Q(int vi, const char *portClass, int portNumber, int bufferSize, char *terminalNamesList)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	char list[TEXT] = "";
	for (int i = 0; i < p->n; i++)
		snprintf(list + strlen(list), sizeof list - strlen(list), "%s%s", i ? "," : "", p->t[i].name);
	put(terminalNamesList, bufferSize, list);
	return VI_SUCCESS;
}

int hp81200_terminalDelete(int vi, const char *portClass, int portNumber, int terminalNumber)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	port_t *p = find_port(portClass, portNumber);
	memmove(t, t + 1, (size_t)(p->n-- - terminalNumber) * sizeof *t);
	return VI_SUCCESS;
}

int hp81200_terminalRename(int vi, const char *portClass, int portNumber, int terminalNumber, const char *newTerminalName)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	put(t->name, NAME, newTerminalName);
	return VI_SUCCESS;
}

int hp81200_terminalName_Q(int vi, const char *portClass, int portNumber, int terminalNumber, char *terminalName)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	put(terminalName, NAME, t->name);
	return VI_SUCCESS;
}

int hp81200_terminalMove(int vi, const char *portClass, int portNumber, int terminalNumber, int distance)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	port_t *p = find_port(portClass, portNumber);
	int to = terminalNumber + distance;
	if (to < 1 || to > p->n) return fail(ERR_POSITION);
	terminal_t moved = *t;
	if (distance > 0) memmove(t, t + 1, (size_t)distance * sizeof *t);
	else memmove(&p->t[to], &p->t[to - 1], (size_t)-distance * sizeof *t);
	p->t[to - 1] = moved;
	return VI_SUCCESS;
}

int hp81200_terminalFrontEnd_Q(int vi, const char *portClass, int portNumber, int terminalNumber, char *frontEndType)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	if (!*t->connector) return fail(ERR_NOT_CONNECTED);
	put(frontEndType, NAME, find_port(portClass, portNumber)->type);   /* the front end of the port's module */
	return VI_SUCCESS;
}

int hp81200_terminalDisconnectAll(int vi, const char *portClass, int portNumber)
{
	SESSION(vi);
	PORT(p, portClass, portNumber);
	for (int i = 0; i < p->n; i++) p->t[i].connector[0] = 0;
	return VI_SUCCESS;
}

int hp81200_terminalConnect(int vi, const char *portClass, int portNumber, int terminalNumber, const char *connectorName)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	put(t->connector, NAME, connectorName);
	return VI_SUCCESS;
}

int hp81200_terminalConnectName_Q(int vi, const char *portClass, int portNumber, int terminalNumber, char *connectorName)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	put(connectorName, NAME, t->connector);
	return VI_SUCCESS;
}

int hp81200_terminalDisconnect(int vi, const char *portClass, int portNumber, int terminalNumber)
{
	SESSION(vi);
	TERMINAL(t, portClass, portNumber, terminalNumber);
	t->connector[0] = 0;
	return VI_SUCCESS;
}

/* ---- sequence ---- */

int hp81200_sequence(int vi, const char *sequenceBuffer)
{
	SESSION(vi);
	put(dev.sequence, TEXT, sequenceBuffer);
	dev.started = 0;
	return VI_SUCCESS;
}

int hp81200_sequence_Q(int vi, int bufferSize, char *sequenceBuffer)
{
	SESSION(vi);
	put(sequenceBuffer, bufferSize, dev.sequence);
	return VI_SUCCESS;
}

int hp81200_sequenceForce(int vi)
{
	SESSION(vi);
	if (!*dev.sequence) return fail(ERR_NO_SEQUENCE);
	dev.started = 1;
	return VI_SUCCESS;
}

int hp81200_sequenceEvents(int vi, const char *eventDefinition)
{
	SESSION(vi);
	put(dev.events, TEXT, eventDefinition);
	return VI_SUCCESS;
}

int hp81200_sequenceEvents_Q(int vi, int bufferSize, char *eventDefinition)
{
	SESSION(vi);
	put(eventDefinition, bufferSize, dev.events);
	return VI_SUCCESS;
}

/* ---- system triggers ---- */

int hp81200_systemTriggerInputTermVoltage(int vi, double terminationVoltage)
{
	SESSION(vi);
	dev.trigger_in_term = terminationVoltage;
	return VI_SUCCESS;
}

int hp81200_systemTriggerInputTermVoltage_Q(int vi, double *terminationVoltage)
{
	SESSION(vi);
	*terminationVoltage = dev.trigger_in_term;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutDelay(int vi, int clockGroupNumber, double delay)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	dev.out[clockGroupNumber].delay = delay;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutDelay_Q(int vi, int clockGroupNumber, double *delay)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	*delay = dev.out[clockGroupNumber].delay;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutMux(int vi, int clockGroupNumber, double triggerOutMux)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	dev.out[clockGroupNumber].mux = triggerOutMux;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutMux_Q(int vi, int clockGroupNumber, double *triggerOutMux)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	*triggerOutMux = dev.out[clockGroupNumber].mux;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutLevel(int vi, int clockGroupNumber, double highLevel, double lowLevel, double terminationVoltage, double impedance)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	trigger_out_t *o = &dev.out[clockGroupNumber];
	o->high = highLevel; o->low = lowLevel; o->term = terminationVoltage; o->impedance = impedance;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutLevel_Q(int vi, int clockGroupNumber, double *highLevel, double *lowLevel, double *terminationVoltage, double *impedance)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	trigger_out_t *o = &dev.out[clockGroupNumber];
	*highLevel = o->high; *lowLevel = o->low; *terminationVoltage = o->term; *impedance = o->impedance;
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutSource(int vi, int clockGroupNumber, const char *triggerOutSource)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	put(dev.out[clockGroupNumber].source, NAME, triggerOutSource);
	return VI_SUCCESS;
}

int hp81200_systemTriggerOutSource_Q(int vi, int clockGroupNumber, char *triggerOutSource)
{
	SESSION(vi);
	GROUP(clockGroupNumber);
	put(triggerOutSource, NAME, dev.out[clockGroupNumber].source);
	return VI_SUCCESS;
}
