/*
 * Action service client for the editor whose Send is empty, so requests are dropped and callbacks
 * are never invoked.
 */
using System;

using Map.MapEditor;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;

namespace Map {
	public class MapEditorRpc : ActionServiceClient
	{
		public MapEditorRpc(IDispatcher dispatcher) : base(dispatcher) {}
		protected override void Send(string methodName, object request, Type responseType, IUnityTask callback) { }
	}
}
