/// <summary>
/// Holds a shared dark-mode flag and raises OnChange only when a set actually changes the value, so
/// repeated assignments trigger no re-render.
/// </summary>
public class ThemeService
{
    private bool _isDarkMode;

    public bool IsDarkMode
    {
        get { return _isDarkMode; }
        set
        {
            if (_isDarkMode != value)
            {
                _isDarkMode = value;
                NotifyStateChanged();
            }
        }
    }

    public event Action OnChange;

    private void NotifyStateChanged() => OnChange?.Invoke();
}
