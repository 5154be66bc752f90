/*
 * Checks the event struct's rules starting from a default value, where Invoke with no handlers
 * does nothing. A handler added twice runs once, and adding or removing null or an unknown handler
 * changes nothing. One removal drops a handler, and Clear empties the event. The two-, three- and
 * four-argument forms are held to the same rules.
 */
using System;
using BelmeZa;
using Xunit;

public class AllalorEventTests
{
	[Fact]
	public void HandlerRunsOnceHowEverOftenAddedAndUnknownRemovalsChangeNothing()
	{
		int calls = 0;
		Action<int> handler = aValue => calls += aValue;
		AllalorEvent<int> allalorEvent = default;
		allalorEvent.Invoke(1);

		allalorEvent += handler;
		allalorEvent += handler;
		allalorEvent += null;
		allalorEvent.Invoke(1);
		Assert.Equal(1, calls);

		// A new lambda is a different delegate from handler, so this removal finds nothing and
		// handler still adds 1.
		allalorEvent -= aValue => calls += 100;
		allalorEvent -= null;
		allalorEvent.Invoke(1);
		Assert.Equal(2, calls);

		allalorEvent -= handler;
		allalorEvent.Invoke(1);
		Assert.Equal(2, calls);

		allalorEvent += handler;
		allalorEvent.Clear();
		allalorEvent.Invoke(1);
		Assert.Equal(2, calls);
	}

	[Fact]
	public void LongerEventsKeepTheSameRules()
	{
		string log = string.Empty;
		Action<int, int> two = (a1, a2) => log += "2";
		Action<int, int, int> three = (a1, a2, a3) => log += "3";
		Action<int, int, int, int> four = (a1, a2, a3, a4) => log += "4";
		AllalorEvent<int, int> twoEvent = default;
		AllalorEvent<int, int, int> threeEvent = default;
		AllalorEvent<int, int, int, int> fourEvent = default;

		twoEvent += two;
		twoEvent += two;
		threeEvent += three;
		threeEvent += three;
		fourEvent += four;
		fourEvent += four;
		twoEvent.Invoke(1, 2);
		threeEvent.Invoke(1, 2, 3);
		fourEvent.Invoke(1, 2, 3, 4);
		Assert.Equal("234", log);

		twoEvent -= two;
		threeEvent.Clear();
		fourEvent -= (a1, a2, a3, a4) => log += "x";
		twoEvent.Invoke(1, 2);
		threeEvent.Invoke(1, 2, 3);
		fourEvent.Invoke(1, 2, 3, 4);
		Assert.Equal("2344", log);
	}
}
