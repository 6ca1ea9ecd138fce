// Stand-in for I2 Localization's Localize component (I2.Loc.Localize): shows the translation of its term in the
// Text on its object while enabled, and again when the language changes.
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    /// <summary>
    /// Keeps the Text on its object showing the translation of Term.
    /// </summary>
    public class Localize : MonoBehaviour
    {
        [SerializeField]
        private string _term = string.Empty;

        public string Term
        {
            get { return _term; }
            set
            {
                _term = value;
                OnLocalize();
            }
        }

        private void OnEnable()
        {
            LocalizationManager.OnLocalizeEvent += OnLocalize;
            OnLocalize();
        }

        private void OnDisable()
        {
            LocalizationManager.OnLocalizeEvent -= OnLocalize;
        }

        public void OnLocalize()
        {
            if (!enabled || string.IsNullOrEmpty(_term))
            {
                return;
            }
            var text = GetComponent<Text>();
            if (text != null)
            {
                text.text = LocalizationManager.GetTermTranslation(_term, LocalizationManager.IsRight2Left, 0, false);
            }
        }
    }
}
