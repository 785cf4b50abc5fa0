using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Lui
{
    /// <summary>What an LProgress label shows: nothing, "45%" or "45/100".</summary>
    public enum ProgressLabStyle
    {
        None,
        Percent,
        Value
    }

    /// <summary>
    /// A progress bar: the mask's width (its RectTransform.sizeDelta.x) is the bar's own width
    /// times the value's share of minValue..maxValue; the label is written by style.
    /// </summary>
    public class LProgress : MonoBehaviour
    {
        public float maxValue = 100;
        public float minValue = 0;
        public RectMask2D mask;
        public Text label;
        public UnityAction onProgress;
        public UnityAction onProgressEnd;
        public ProgressLabStyle style;

        private float value;
        private bool progressing;
        private float fromValue;
        private float toValue;
        private float duration;
        private float elapsed;

        public void setValue(float value)
        {
            this.value = Mathf.Clamp(value, minValue, maxValue);
            if (mask != null)
            {
                RectTransform rt = mask.rectTransform;
                float width = ((RectTransform)transform).sizeDelta.x * getPercentage() / 100;
                rt.sizeDelta = new Vector2(width, rt.sizeDelta.y);
            }
            if (label != null && style == ProgressLabStyle.Percent)
            {
                label.text = format(getPercentage()) + "%";
            }
            else if (label != null && style == ProgressLabStyle.Value)
            {
                label.text = format(this.value) + "/" + format(maxValue);
            }
        }

        public float getValue()
        {
            return value;
        }

        public float getPercentage()
        {
            return (value - minValue) / (maxValue - minValue) * 100;
        }

        /// <summary>Moves the value from where it is to target over seconds, in Update.</summary>
        public void startProgress(float target, float seconds)
        {
            fromValue = value;
            toValue = target;
            duration = seconds;
            elapsed = 0;
            progressing = true;
        }

        void Update()
        {
            if (!progressing)
            {
                return;
            }
            elapsed += Time.deltaTime;
            float t = elapsed >= duration ? 1 : elapsed / duration;
            setValue(Mathf.Lerp(fromValue, toValue, t));
            if (onProgress != null)
            {
                onProgress();
            }
            if (t >= 1)
            {
                progressing = false;
                if (onProgressEnd != null)
                {
                    onProgressEnd();
                }
            }
        }

        // Whole numbers print without decimals, others with up to two.
        private static string format(float number)
        {
            return number.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
