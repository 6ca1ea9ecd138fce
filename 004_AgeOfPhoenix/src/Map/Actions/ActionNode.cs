/*
 * Runs a tree of actions in order. Each node owns a lifetime defined from the one it is
 * constructed with, along with success, fail and terminate signals tied to that lifetime. A node's
 * children only start after the node itself calls Success. ProcessNodes then runs the children one
 * at a time through Process and Success or Fail, and each child's success or fail event re-enters
 * the parent's ProcessNodes to continue with the next child. Terminating a child terminates its
 * parent as well, so termination climbs to the root.
 */
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System;
using System.Collections.Generic;

namespace Map.Actions
{
    /// <summary>
    /// Root of an action tree; nodes given to Add run only after this root itself has called
    /// Success.
    /// </summary>
    public class ActionManager : ActionNode
    {
        public ActionManager(Lifetime lifetime)
            : base(lifetime)
        {

        }

        public void Add(ActionNode node)
        {
            AddNested(node);
        }
    }

    public class ActionNode
    {
        private readonly Signal<ActionNode> _onTerminate;
        private readonly Signal<ActionNode> _onSuccess;
        private readonly Signal<ActionNode> _onFail;
        private readonly List<ActionNode> _nodes;
        private readonly LifetimeDefinition _lifetimeDefinition;

        /// <summary>
        /// Set by Success and cleared by Fail; children are only run while it is set.
        /// </summary>
        private bool _completed;
        /// <summary>
        /// Marks a child that its parent's ProcessNodes has already started, so no child is
        /// processed twice.
        /// </summary>
        private bool _processed;
        private bool _isSuccess;

        public ActionNode(Lifetime lifetime)
        {
            _nodes = new List<ActionNode>();

            _lifetimeDefinition = Lifetimes.Define(lifetime);

            _onSuccess = new Signal<ActionNode>(_lifetimeDefinition.Lifetime);
            _onFail = new Signal<ActionNode>(_lifetimeDefinition.Lifetime);
            _onTerminate = new Signal<ActionNode>(_lifetimeDefinition.Lifetime);
        }

        public bool IsSuccess
        {
            get { return _isSuccess; }
        }

        public bool IsComplete
        {
            get
            {
                // Recursive: a node counts as complete only after its own Success and once every
                // descendant is complete; a node without children is complete as soon as Success
                // runs.
                return _completed && _nodes.TrueForAll(node => node.IsComplete);
            }
        }

        /// <summary>
        /// Handlers are tied to the caller's lifetime; null handlers are skipped.
        /// </summary>
        public void Subscribe(Lifetime lifetime, Action<ActionNode> onSuccess = null, Action<ActionNode> onFail = null)
        {
            if (onSuccess != null)
            {
                _onSuccess.Subscribe(lifetime, onSuccess);
            }

            if (onFail != null)
            {
                _onFail.Subscribe(lifetime, onFail);
            }
        }

        protected Lifetime Lifetime
        {
            get { return _lifetimeDefinition.Lifetime; }
        }

        /// <summary>
        /// By default the action succeeds at once; an override that returns false makes the parent
        /// call Fail on this node.
        /// </summary>
        protected virtual bool Process()
        {
            return true;
        }

        protected void AddNested(ActionNode node)
        {
            // Adding to a subtree that has already finished throws ArgumentException; a child
            // added while the node is incomplete is picked up by the next ProcessNodes.
            if (IsComplete) throw new ArgumentException();

            _nodes.Add(node);

            // Child events are subscribed under this node's lifetime, so they stop reaching this
            // node once it terminates.
            node.Subscribe(Lifetime, NodeSuccessHandler, NodeFailHandler);

            node.SubscribeOnTerminate(Lifetime, NodeTerminateHandler);
        }

        protected void Success()
        {
            _completed = true;
            _isSuccess = true;

            // State is set before the children run so ProcessNodes sees _completed; the success
            // signal fires after every child that can run synchronously has started.
            ProcessNodes();

            _onSuccess.Fire(this);
        }

        protected void Fail()
        {
            _isSuccess = false;
            _completed = false;

            // _completed is false at this point, so ProcessNodes does nothing and a failed node's
            // children never run.
            ProcessNodes();

            _onFail.Fire(this);
        }

        protected void Terminate()
        {
            _onTerminate.Fire(this);
            // The terminate signal fires before the lifetime that owns the signals ends.
            _lifetimeDefinition.Terminate();
        }

        private void NodeSuccessHandler(ActionNode node)
        {
            ProcessNodes();
        }

        private void NodeFailHandler(ActionNode node)
        {
            ProcessNodes();
        }

        private void NodeTerminateHandler(ActionNode node)
        {
            // A child's termination also terminates this node, and so on up to the root.
            Terminate();
        }

        private void SubscribeOnTerminate(Lifetime lifetime, Action<ActionNode> onTerminate)
        {
            _onTerminate.Subscribe(lifetime, onTerminate);
        }

        private void ProcessNodes()
        {
            // Runs pending children from the start of the list. It skips children already
            // complete, and stops at a processed child that is unfinished, at a child that succeeded
            // but still has unfinished children, or at a failure. A later child event calls this
            // method again to continue.
            if (_completed)
            {
                foreach (var node in EnumerablePool.Enumerator(_nodes))
                {
                    if (node._processed)
                    {
                        if (!node.IsComplete)
                        {
                            break;
                        }

                        continue;
                    }

                    // Set before Process because the child's Success fires its signal, which
                    // re-enters this method; the flag makes the nested walk and this loop skip the
                    // child instead of starting it again.
                    node._processed = true;

                    if (node.Process())
                    {
                        node.Success();

                        if (!node.IsComplete)
                        {
                            break;
                        }
                    }
                    else
                    {
                        node.Fail();
                        // A failed child never becomes complete, so this walk and every later walk
                        // stop at it and its later siblings never run.
                        break;
                    }
                }
            }
        }
    }
}
