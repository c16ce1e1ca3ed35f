/*
 * Declares a store for one settings type and design code that dispatches actions, returns its
 * state and can be observed.
 */
using GALVENO.ApplicationSettings;
using SyneLin.WsLibCssService;
using System;

using Redux;
using PrideZa.SettingsStore.States;

namespace PrideZa.SettingsStore;

public interface ISettingsStore<out T> : IObservable<T>
{
    SettingsType SettingsType { get; set; }

    CodeType CodeType { get; set; }

    IAction Dispatch(IAction action);

    T GetState();
}
