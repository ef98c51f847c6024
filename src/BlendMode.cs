/// <summary>
/// Selects how a rendered image combines with the background, ranging from standard alpha blending
/// to fully custom factors and operations.
/// </summary>
public enum BlendMode
{
	AlphaBlending,     ///< Alpha blending
	PremultipliedAlpha, ///< Premultiplied alpha
	Additive,  ///< Color values are added to the background. Pixel alpha is taken “as is” from the source image.
	Custom,  ///< Specify custom values of ColorBlendFactor, ColorBlendOperation, AlphaBlendFactor and AlphaBlendOperation
}
