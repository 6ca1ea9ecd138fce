/*
 * Runs an action, with or without one argument, and logs any exception it throws to the Unity
 * console using the given format, with the exception as the only format argument; nothing is
 * rethrown.
 */
using System;

namespace AgeOfPhoenix.Client.System
{
    public static class Catch {
        public static void Error<T>(Action<T> action, T value, string format) {
            try {
                action(value);
            } catch (Exception e) {
                UnityEngine.Debug.LogErrorFormat(format, e);
            }

        }

        public static void Error(Action action, string format) {
            try {
                action();
            } catch (Exception e) {

                UnityEngine.Debug.LogErrorFormat(format, e);
            }
        }
    }
}
