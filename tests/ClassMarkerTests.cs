/*
 * Reads the two class attributes by reflection. The flag given to AllalorManager must show on
 * m_MainManager. A subclass of a marked class must get neither attribute, even when the lookup
 * asks for inherited ones.
 */
using System;
using Xunit;

public class ClassMarkerTests
{
	[AllalorManager(true), IGloo]
	private class MainManager
	{
	}

	private class SubManager : MainManager
	{
	}

	[AllalorManager]
	private class OtherManager
	{
	}

	[Fact]
	public void MarkersAreReadFromTheMarkedClassOnly()
	{
		Assert.True(((AllalorManager)Attribute.GetCustomAttribute(typeof(MainManager), typeof(AllalorManager))).m_MainManager);
		Assert.False(((AllalorManager)Attribute.GetCustomAttribute(typeof(OtherManager), typeof(AllalorManager))).m_MainManager);
		Assert.NotNull(Attribute.GetCustomAttribute(typeof(MainManager), typeof(IGlooAttribute)));

		Assert.Null(Attribute.GetCustomAttribute(typeof(SubManager), typeof(AllalorManager), true));
		Assert.Null(Attribute.GetCustomAttribute(typeof(SubManager), typeof(IGlooAttribute), true));
	}
}
