/*
 * Event arguments pairing a model with a CloseWindow flag; the generic form types the model, the
 * non-generic form holds any IDto.
 */
namespace Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using System;

public class ModelEventArgs<T> : EventArgs
{
    public T Model { get; set; }
    public bool CloseWindow { get; set; }

    public ModelEventArgs(T model, bool closeWindow)
    {
        Model = model;
        CloseWindow = closeWindow;
    }
}

public class ModelEventArgs : EventArgs
{
    public IDto Model { get; set; }
    public bool CloseWindow { get; set; }

    public ModelEventArgs(IDto model, bool closeWindow)
    {
        Model = model;
        CloseWindow = closeWindow;
    }
}
