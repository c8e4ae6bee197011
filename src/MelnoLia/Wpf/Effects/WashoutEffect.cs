/*
 * Wraps a compiled pixel shader as a WPF effect with four double inputs and one brush sampler.
 * PixelShaderConstantCallback ties each double property to a shader register (Desaturation 0,
 * Contrast 1, Brightness 2, Power 3), and Input is tied to sampler 0, so setting a property sends
 * its value to the shader. The constructor attaches the shared shader and pushes every current
 * value once. The coercion callbacks pass values through unchanged.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace MelnoLia.Wpf.Effects
{
    public class WashoutEffect : ShaderEffect
    {
        /// <summary>
        /// One shader instance is shared by every effect; the compiled shader is a resource of
        /// this library (Shaders/Washout.ps, a pass-through stand-in, see README).
        /// </summary>
        private static PixelShader _pixelShader = new PixelShader()
        {
            UriSource = new Uri("pack://application:,,,/MelnoLia;component/Wpf/Effects/Shaders/Washout.ps")
        };

        /// <summary>
        /// Returns the value as given, so Desaturation reaches register 0 without clamping. The
        /// Contrast, Brightness and Power coercers below work the same way.
        /// </summary>
        private static object CoerceDesaturation(DependencyObject d, object value)
        {
            return value;
        }
        private static object CoerceContrast(DependencyObject d, object value)
        {
            return value;
        }
        private static object CoerceBrightness(DependencyObject d, object value)
        {
            return value;
        }
        private static object CoercePower(DependencyObject d, object value)
        {
            return value;
        }

        public WashoutEffect()
        {
            // Every instance points at the same static PixelShader object rather than loading its
            // own copy.
            PixelShader = _pixelShader;

            // Property-changed callbacks don't fire for default values. Without these calls the
            // registers would not receive the defaults 0.5, 0.5, 0.5 and 1.0, and the sampler
            // would not be set up.
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(DesaturationProperty);
            UpdateShaderValue(ContrastProperty);
            UpdateShaderValue(BrightnessProperty);
            UpdateShaderValue(PowerProperty);
        }

        #region Dependency Properties

        /// <summary>
        /// Defaults to 0.5. The index passed to PixelShaderConstantCallback must match the
        /// constant's register in the compiled shader.
        /// </summary>
        public static readonly DependencyProperty DesaturationProperty = DependencyProperty.Register("Desaturation", typeof(double), typeof(WashoutEffect), new UIPropertyMetadata(0.5, PixelShaderConstantCallback(0), CoerceDesaturation));

        public Brush Input
        {
            get
            {
                return (Brush)GetValue(InputProperty);
            }
            set
            {
                SetValue(InputProperty, value);
            }
        }

        public double Desaturation
        {
            get
            {
                return (double)GetValue(DesaturationProperty);
            }
            set
            {
                SetValue(DesaturationProperty, value);
            }
        }

        public double Contrast
        {
            get
            {
                return (double)GetValue(ContrastProperty);
            }
            set
            {
                SetValue(ContrastProperty, value);
            }
        }

        public double Brightness
        {
            get
            {
                return (double)GetValue(BrightnessProperty);
            }
            set
            {
                SetValue(BrightnessProperty, value);
            }
        }

        public double Power
        {
            get
            {
                return (double)GetValue(PowerProperty);
            }
            set
            {
                SetValue(PowerProperty, value);
            }
        }

        public static readonly DependencyProperty ContrastProperty = DependencyProperty.Register("Contrast", typeof(double), typeof(WashoutEffect), new UIPropertyMetadata(0.5, PixelShaderConstantCallback(1), CoerceContrast));

        public static readonly DependencyProperty BrightnessProperty = DependencyProperty.Register("Brightness", typeof(double), typeof(WashoutEffect), new UIPropertyMetadata(0.5, PixelShaderConstantCallback(2), CoerceBrightness));

        /// <summary>
        /// Power defaults to 1.0, while the other three constants default to 0.5.
        /// </summary>
        public static readonly DependencyProperty PowerProperty = DependencyProperty.Register("Power", typeof(double), typeof(WashoutEffect), new UIPropertyMetadata(1.0, PixelShaderConstantCallback(3), CoercePower));

        /// <summary>
        /// Registers Input as sampler register 0. If Input is left unset, WPF samples the rendered
        /// element the effect is applied to.
        /// </summary>
        public static readonly DependencyProperty InputProperty = ShaderEffect.RegisterPixelShaderSamplerProperty("Input", typeof(WashoutEffect), 0);

        #endregion
    }
}
