/* Stand-in for Windows' wininet.dll: only InternetAttemptConnect, which EvlaDor calls
 * before an on-line registration. Built as libwininet.so beside EvlaDor.exe, where Mono
 * finds it for "wininet.dll". Answers ERROR_SUCCESS (0) when a network interface other
 * than loopback is up, and ERROR_INTERNET_CANNOT_CONNECT otherwise. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define ERROR_SUCCESS 0
#define ERROR_INTERNET_CANNOT_CONNECT 12029

int InternetAttemptConnect(int reserved)
{
	struct ifaddrs *list, *ifa;
	int result = ERROR_INTERNET_CANNOT_CONNECT;

	(void)reserved;
	if (getifaddrs(&list) != 0)
		return result;
	for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
	{
		if ((ifa->ifa_flags & IFF_UP) && !(ifa->ifa_flags & IFF_LOOPBACK))
		{
			result = ERROR_SUCCESS;
			break;
		}
	}
	freeifaddrs(list);
	return result;
}
