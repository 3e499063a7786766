/*
 * Picks a random UDP port in a range that no active listener uses and that was not handed out
 * recently, all under one lock. RecentPorts remembers up to 99 past results, because a returned
 * port may not be bound yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Emby.TV.TsProcessor.Common {
	public static class UdpPortHelper {
		private static readonly object LockObj = new object();
		private static readonly Random Random = new Random();
		private static readonly Queue<int> RecentPorts = new Queue<int>(101);
		
		public static int GetFreeUdpPort(int lowerBound = 10000, int upperBound = 20000) {
			lock (LockObj) {
				var takenUdpPorts = RecentPorts.ToList();
				try {
					// If listing the listeners throws, only the recently issued ports are
					// excluded.
					takenUdpPorts = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Select(e => e.Port).Concat(RecentPorts).Distinct().ToList();
				} catch (Exception) {
					//ignore
				}
				// Range's second argument is a count, so the default bounds cover 10000 to 19999.
				// At most the first 100 free ports become candidates, and if none is free
				// Random.Next gets a negative bound and throws.
				var notTakenPorts = Enumerable.Range(lowerBound, upperBound - lowerBound).Except(takenUdpPorts).Take(100).ToList();
				var index = Random.Next(0, notTakenPorts.Count - 1);
				var port = notTakenPorts[index];
				RecentPorts.Enqueue(port);
				if (RecentPorts.Count >= 100) {
					RecentPorts.Dequeue();
				}

				return port;
			}
		}
		
	}
}
