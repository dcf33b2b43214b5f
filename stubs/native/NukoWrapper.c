/*
 * Stand-in for the native usage-control library NukoWrapper.dll of the real product, which is not
 * part of this project. Built to libNukoWrapper.so beside the program, where
 * [DllImport("NukoWrapper.dll")] finds it under Mono. Every function is blocked: the options
 * dialog opens read-only.
 */

/* Answers 1 (blocked) for every program, data version and program version. */
int NukoFunktionssperren(const char *programmId, const char *dataVersion, const char *programmVersion)
{
	(void)programmId;
	(void)dataVersion;
	(void)programmVersion;
	return 1;
}
