/*
 * Checks HSBColor against hand-worked colours. One saturated colour from each 60-degree sector
 * must give h equal to its degrees over 360 and convert back with alpha kept. Black and grey must
 * give zero h and s, and two out-of-range inputs must give white and black. Lerp must blend
 * through the shorter hue arc.
 */
using BelmeZa;
using UnityEngine;
using Xunit;

public class HSBColorTests
{
	[Theory]
	[InlineData(1f, 0.5f, 0f, 30f)]
	[InlineData(0.5f, 1f, 0f, 90f)]
	[InlineData(0f, 1f, 0.5f, 150f)]
	[InlineData(0f, 0.5f, 1f, 210f)]
	[InlineData(0.5f, 0f, 1f, 270f)]
	[InlineData(1f, 0f, 0.5f, 330f)]
	public void EachHueSectorConvertsBothWays(float aRed, float aGreen, float aBlue, float aDegrees)
	{
		HSBColor hsb = new HSBColor(new Color(aRed, aGreen, aBlue, 0.25f));
		Assert.Equal(aDegrees / 360f, hsb.h, 4);
		Assert.Equal(1f, hsb.s, 4);
		Assert.Equal(1f, hsb.b, 4);

		Color back = hsb.ToColor();
		Assert.Equal(aRed, back.r, 4);
		Assert.Equal(aGreen, back.g, 4);
		Assert.Equal(aBlue, back.b, 4);
		Assert.Equal(0.25f, back.a);
	}

	[Fact]
	public void BlackGreyAndOutOfRangeValues()
	{
		HSBColor black = HSBColor.FromColor(new Color(0f, 0f, 0f, 0.5f));
		Assert.Equal(new[] { 0f, 0f, 0f, 0.5f }, new[] { black.h, black.s, black.b, black.a });

		HSBColor grey = HSBColor.FromColor(new Color(0.5f, 0.5f, 0.5f, 1f));
		Assert.Equal(new[] { 0f, 0f, 0.5f, 1f }, new[] { grey.h, grey.s, grey.b, grey.a });
		Assert.Equal(0.5f, HSBColor.FromColor(new Color(1f, 0.5f, 0.5f, 1f)).s, 4);

		Assert.Equal(new Color(1f, 1f, 1f, 1f), new HSBColor(0.3f, 0f, 2f).ToColor());
		Assert.Equal(new Color(0f, 0f, 0f, 1f), new HSBColor(1.5f, 1f, 1f).ToColor());
	}

	[Fact]
	public void LerpTakesHueFromTheColourfulEndAndGoesTheShortWay()
	{
		HSBColor colourful = new HSBColor(0.5f, 0.8f, 1f);
		// An end with brightness 0 gives up its hue and saturation, so h and s come from the other
		// end. b still goes halfway, from 0 to 1, giving 0.5.
		HSBColor fromBlack = HSBColor.Lerp(new HSBColor(0.1f, 0.2f, 0f), colourful, 0.5f);
		Assert.Equal(0.5f, fromBlack.h);
		Assert.Equal(0.8f, fromBlack.s);
		Assert.Equal(0.5f, fromBlack.b);
		Assert.Equal(0.5f, HSBColor.Lerp(colourful, new HSBColor(0.1f, 0.2f, 0f), 0.5f).h);

		HSBColor fromGrey = HSBColor.Lerp(new HSBColor(0.1f, 0f, 1f), colourful, 0.5f);
		Assert.Equal(0.5f, fromGrey.h);
		Assert.Equal(0.4f, fromGrey.s, 4);

		// 350 and 10 degrees are 20 apart across 0, so three quarters of the way lands on 5
		// degrees rather than 95. Alpha goes from 1 to 0 and reaches 0.25.
		HSBColor wrapped = HSBColor.Lerp(new HSBColor(350f / 360f, 1f, 1f), new HSBColor(10f / 360f, 1f, 1f, 0f), 0.75f);
		Assert.Equal(5f / 360f, wrapped.h, 4);
		Assert.Equal(0.25f, wrapped.a);
	}
}
