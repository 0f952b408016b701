/* Stands in for Windows' wininet.dll under Mono (App.config maps it here): the three calls of
   CalvaTix.QNet. The PC is always online over its LAN; dialling and hanging up do nothing. */
#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *description, int reserved)
{
	*description = INTERNET_CONNECTION_LAN;
	return 1;
}

int InternetAttemptConnect(int reserved)
{
	return 0;
}

int InternetAutodialHangup(int reserved)
{
	return 1;
}
