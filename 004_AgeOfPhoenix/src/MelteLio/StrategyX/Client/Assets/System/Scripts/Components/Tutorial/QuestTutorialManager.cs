/*
 * Keeps at most one quest tutorial step running. RunQuestTutorial ignores a null descriptor and
 * force-finishes any current step. It then builds a research, build or train step from the quest's
 * trigger and starts it; an unknown trigger leaves no step. When a step finishes, its callback
 * clears the current reference.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class QuestTutorialManager
    {
        private Lifetime _lifetime;
        private TutorialStep _currentStep;

        public QuestTutorialManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        public void RunQuestTutorial(QuestDescriptor questDescriptor)
        {
            if(questDescriptor == null)
            {
                return;
            }

            if (_currentStep != null)
            {
                // The old step is cleared before the new one is chosen, so an unmatched trigger
                // leaves no current step.
                _currentStep.ForceFinish();
                _currentStep = null;
            }

            switch (questDescriptor.TriggerAction)
            {
                case QuestTrigger.ResearchTrigger:
                    _currentStep = new QuestResearch(questDescriptor.TriggerTech, _lifetime);
                    break;
                case QuestTrigger.BuildTrigger:
                    _currentStep = new QuestBuild(questDescriptor.TriggerBuilding, _lifetime);
                    break;
                case QuestTrigger.TrainTrigger:
                    _currentStep = new QuestTrain(questDescriptor.TriggerUnitId, _lifetime);
                    break;
            }
            if (_currentStep == null)
            {
                return;
            }
            _currentStep.SubscribeOnFinish(_lifetime, OnQuestFinished);
            _currentStep.Start();

        }

        /// <summary>
        /// Clearing the reference means the next run does not call ForceFinish on a step that has
        /// already ended.
        /// </summary>
        private void OnQuestFinished()
        {
            _currentStep = null;
        }
    }
}
