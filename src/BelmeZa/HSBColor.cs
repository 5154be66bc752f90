/*
 * Converts colours between RGB and hue, saturation and brightness, with hue stored as a fraction
 * of a full turn rather than in degrees. FromColor and ToColor split the colour wheel into 60
 * degree sectors. Lerp blends two HSB values and takes hue from the other end when one end is
 * black or grey.
 */
using System;
using UnityEngine;

namespace BelmeZa
{
	[Serializable]
	public class HSBColor
	{
		public float h;
		public float s;
		public float b;
		public float a;

		public HSBColor(float h, float s, float b, float a)
		{
			this.h = h;
			this.s = s;
			this.b = b;
			this.a = a;
		}

		public HSBColor(float h, float s, float b)
		{
			this.h = h;
			this.s = s;
			this.b = b;
			this.a = 1f;
		}

		public HSBColor(Color col)
		{
			HSBColor converted = HSBColor.FromColor(col);
			this.h = converted.h;
			this.s = converted.s;
			this.b = converted.b;
			this.a = converted.a;
		}

		public static HSBColor FromColor(Color color)
		{
			HSBColor result = new HSBColor(0f, 0f, 0f, color.a);

			float red = color.r;
			float green = color.g;
			float blue = color.b;

			float max = Mathf.Max(red, Mathf.Max(green, blue));
			// A zero or negative maximum returns hue, saturation and brightness of 0 with the
			// input alpha, and avoids dividing by max below.
			if (max <= 0f)
			{
				return result;
			}

			float min = Mathf.Min(red, Mathf.Min(green, blue));
			float delta = max - min;

			if (max > min)
			{
				// The sector is picked by the largest channel. For (1, 0, 0.5), red is largest and
				// blue is above green, so hue = (0 - 0.5) / 1 * 60 + 360 = 330 degrees, stored as
				// about 0.917.
				if (green == max)
				{
					result.h = (blue - red) / delta * 60f + 120f;
				}
				else if (blue == max)
				{
					result.h = (red - green) / delta * 60f + 240f;
				}
				else if (blue > green)
				{
					result.h = (green - blue) / delta * 60f + 360f;
				}
				else
				{
					result.h = (green - blue) / delta * 60f;
				}

				if (result.h < 0f)
				{
					result.h += 360f;
				}
			}
			else
			{
				result.h = 0f;
			}

			result.h *= 1f / 360f;
			result.s = delta / max;
			result.b = max;

			return result;
		}

		public static Color ToColor(HSBColor hsbColor)
		{
			float red = hsbColor.b;
			float green = hsbColor.b;
			float blue = hsbColor.b;

			// Zero saturation leaves all three channels at the brightness, which gives grey.
			if (hsbColor.s != 0f)
			{
				float max = hsbColor.b;
				float delta = hsbColor.b * hsbColor.s;
				float min = hsbColor.b - delta;
				float hue = hsbColor.h * 360f;

				// In each 60 degree band one channel sits at max, one at min, and the third ramps
				// between them. For h = 0.5 the hue is 180, so green = -(180 - 240) * delta / 60 +
				// min = max, which gives cyan.
				if (hue < 60f)
				{
					red = max;
					green = hue * delta / 60f + min;
					blue = min;
				}
				else if (hue < 120f)
				{
					red = -(hue - 120f) * delta / 60f + min;
					green = max;
					blue = min;
				}
				else if (hue < 180f)
				{
					red = min;
					green = max;
					blue = (hue - 120f) * delta / 60f + min;
				}
				else if (hue < 240f)
				{
					red = min;
					green = -(hue - 240f) * delta / 60f + min;
					blue = max;
				}
				else if (hue < 300f)
				{
					red = (hue - 240f) * delta / 60f + min;
					green = min;
					blue = max;
				}
				else if (hue <= 360f)
				{
					red = max;
					green = min;
					blue = -(hue - 360f) * delta / 60f + min;
				}
				else
				{
					// A hue above 360, that is h above 1, gives black.
					red = 0f;
					green = 0f;
					blue = 0f;
				}
			}

			return new Color(Mathf.Clamp01(red), Mathf.Clamp01(green), Mathf.Clamp01(blue), hsbColor.a);
		}

		public Color ToColor()
		{
			return HSBColor.ToColor(this);
		}

		public override string ToString()
		{
			return "H:" + this.h + " S:" + this.s + " B:" + this.b + " A:" + this.a;
		}

		public static HSBColor Lerp(HSBColor a, HSBColor b, float t)
		{
			float hue;
			float saturation;

			// A black end carries no usable hue or saturation, so both come from the other end and
			// only brightness and alpha blend.
			if (a.b == 0f)
			{
				hue = b.h;
				saturation = b.s;
			}
			else if (b.b == 0f)
			{
				hue = a.h;
				saturation = a.s;
			}
			else
			{
				if (a.s == 0f)
				{
					hue = b.h;
				}
				else if (b.s == 0f)
				{
					hue = a.h;
				}
				else
				{
					// LerpAngle takes the short way round the wheel. For h values 0.9 and 0.1 at t
					// = 0.5 it gives 360, which is not above 360, so hue becomes 1.0, and ToColor
					// reads that as red.
					float angle = Mathf.LerpAngle(a.h * 360f, b.h * 360f, t);
					while (angle < 0f)
					{
						angle += 360f;
					}
					while (angle > 360f)
					{
						angle -= 360f;
					}
					hue = angle / 360f;
				}
				saturation = Mathf.Lerp(a.s, b.s, t);
			}

			return new HSBColor(hue, saturation, Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
		}
	}
}
