/*
 * Keeps reusable items on a stack: Pop hands back the most recently pushed item or builds a new
 * one with the factory, Push returns an item and rejects one already held, and Purge empties the
 * stack, passing each item to the purge callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Utils 
{
	public class PoolFactory<T> {

		readonly Func<T> _factory;
		readonly Stack<T> _stack;
		readonly Action<T> _purge;

		public PoolFactory(Func<T> factory, Action<T> purge=null) {

			_factory = factory;
			_purge = purge ?? DefaultPurge;
			_stack = new Stack<T>();
		}

		static void DefaultPurge(T item) {
		}

		public void Purge() {

			while (_stack.Count != 0) {
				_purge.Invoke (_stack.Pop());
			}
		}

		public T Pop() {

			if (_stack.Count != 0) {
				return (_stack.Pop());
			}

			return _factory.Invoke();
		}

		public void Push(T value) {
			
			if (_stack.Contains (value))
				throw new ArgumentException ();
			
			_stack.Push(value);
		}
	}
}
