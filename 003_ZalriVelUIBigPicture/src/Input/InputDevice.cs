/*
 * Three kinds of input device: keyboard, mouse or gamepad.
 */
namespace ZalriVel.UI.BigPicture.Input;

public enum InputDevice { Keyboard, Mouse, Gamepad }
