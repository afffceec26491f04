/*
 * Declares contracts only, with no logic: a call taking a parameter and returning a result,
 * exception handling, injection of a property-changed handler, per-property-path UI validation
 * errors, a validatable change-tracking object, and an internal culture-aware parse delegate.
 */
namespace MeldeRa.Wpf.Extensions.EventsHandlers.WeakAction
{
    using System;

    public interface IExecuteWithObjectAndResult
    {
        object ExecuteWithObject(object parameter);
    }
}

namespace MeldeRa.Wpf.Extensions.Interfaces
{
    using System;

    public interface IErrorHandler
    {
        void HandleError(Exception ex);
    }
}

namespace MeldeRa.Wpf.Extensions.ObservableCollections
{
    using System.ComponentModel;

    public interface ISetPropertyChangedEventHandler
    {
        void SetPropertyChangedEventHandler(PropertyChangedEventHandler handler);
    }
}

namespace MeldeRa.Wpf.Extensions.ValidationBase
{
    using System.Globalization;

    public interface IUIValidationErrorSink
    {
        void AddUIValidationError(string propertyPath, string errorContent);
        void RemoveUIValidationError(string propertyPath);
    }

    /// <summary>
    /// Fits TryParse-style methods that take a culture: returns whether parsing worked and passes
    /// the value out through result.
    /// </summary>
    internal delegate bool TryParseFunc<T>(string source, CultureInfo cultureInfo, out T result);
}

namespace MeldeRa.Wpf.Extensions.WraperBase
{
    using System.ComponentModel;

    public interface IValidatableTrackingObject : IRevertibleChangeTracking, INotifyPropertyChanged
    {
        bool IsValid { get; }
    }
}
