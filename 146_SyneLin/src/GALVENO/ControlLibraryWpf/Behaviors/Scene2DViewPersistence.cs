/*
 * Adds an attached boolean property that, on a Scene2DAutoZoom, calls SaveSceneProperty on its
 * PresenterScene after a wheel turn, a mouse-up or a loss of mouse capture, and calls
 * MoveToPreviousSceneState when its Scene property changes. These hooks are added by Attach and
 * removed by Detach. Loaded and Unloaded drive that pair while the property is true. Setting the
 * property to false unhooks everything at once.
 */
using GALVENO.ControlLibraryWpf.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVENO.ControlLibraryWpf.Behaviors;

public static class Scene2DViewPersistence
{
	public static readonly DependencyProperty EnabledProperty =
		DependencyProperty.RegisterAttached(
			"Enabled",
			typeof(bool),
			typeof(Scene2DViewPersistence),
			new PropertyMetadata(false, OnEnabledChanged));

	/// <summary>
	/// One descriptor is shared by every control. AddValueChanged keys each subscription to the
	/// instance it is given.
	/// </summary>
	private static readonly DependencyPropertyDescriptor SceneDescriptor =
		DependencyPropertyDescriptor.FromProperty(SceneControl2D.SceneProperty, typeof(Scene2DAutoZoom));

	public static bool GetEnabled(DependencyObject obj)
	{
		return (bool)obj.GetValue(EnabledProperty);
	}

	public static void SetEnabled(DependencyObject obj, bool value)
	{
		obj.SetValue(EnabledProperty, value);
	}

	private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		// Any other element type ignores the property without error.
		if (d is not Scene2DAutoZoom sceneControl)
		{
			return;
		}

		if ((bool)e.NewValue)
		{
			sceneControl.Loaded += OnSceneControlLoaded;
			sceneControl.Unloaded += OnSceneControlUnloaded;
			// Loaded does not fire again on a control that is already loaded, so it must be
			// attached here.
			if (sceneControl.IsLoaded)
			{
				Attach(sceneControl);
			}
		}
		else
		{
			sceneControl.Loaded -= OnSceneControlLoaded;
			sceneControl.Unloaded -= OnSceneControlUnloaded;
			// Detach runs even if the control was never loaded.
			Detach(sceneControl);
		}
	}

	private static void OnSceneControlLoaded(object sender, RoutedEventArgs e)
	{
		Attach((Scene2DAutoZoom)sender);
	}

	private static void OnSceneControlUnloaded(object sender, RoutedEventArgs e)
	{
		Detach((Scene2DAutoZoom)sender);
	}

	private static void Attach(Scene2DAutoZoom sceneControl)
	{
		SceneDescriptor.AddValueChanged(sceneControl, OnSceneChanged);
		// Passing true for handledEventsToo means a save still happens when the control marks
		// these events handled itself.
		sceneControl.AddHandler(UIElement.MouseWheelEvent, new MouseWheelEventHandler(OnViewInteraction), true);
		sceneControl.AddHandler(UIElement.MouseUpEvent, new MouseButtonEventHandler(OnViewInteraction), true);
		sceneControl.AddHandler(Mouse.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture), true);
	}

	private static void Detach(Scene2DAutoZoom sceneControl)
	{
		SceneDescriptor.RemoveValueChanged(sceneControl, OnSceneChanged);
		// RemoveHandler matches by delegate equality, so a new delegate for the same static method
		// removes the one added in Attach.
		sceneControl.RemoveHandler(UIElement.MouseWheelEvent, new MouseWheelEventHandler(OnViewInteraction));
		sceneControl.RemoveHandler(UIElement.MouseUpEvent, new MouseButtonEventHandler(OnViewInteraction));
		sceneControl.RemoveHandler(Mouse.LostMouseCaptureEvent, new MouseEventHandler(OnLostMouseCapture));
	}

	private static void OnSceneChanged(object sender, EventArgs e)
	{
		Scene2DAutoZoom sceneControl = (Scene2DAutoZoom)sender;
		sceneControl.PresenterScene.MoveToPreviousSceneState();
	}

	private static void OnViewInteraction(object sender, RoutedEventArgs e)
	{
		Scene2DAutoZoom sceneControl = (Scene2DAutoZoom)sender;
		sceneControl.PresenterScene.SaveSceneProperty();
	}

	private static void OnLostMouseCapture(object sender, MouseEventArgs e)
	{
		Scene2DAutoZoom sceneControl = (Scene2DAutoZoom)sender;
		// The save is queued at Background priority rather than run inside the capture-loss event.
		_ = sceneControl.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
		{
			sceneControl.PresenterScene.SaveSceneProperty();
		}));
	}
}
