/*
 * Tests ParticleController on a particle object set to the pop-up layer. By default, disabling the
 * object removes it; with removal off and hiding on, disabling stops and clears the system
 * instead.
 */
namespace EscapeEngine.Tests
{
    using Example;
    using UnityEngine;
    using Xunit;

    public class ParticleTests : SceneTest
    {
        /// <summary>
        /// Components and the private currentLayer are set through Serialize while the object is
        /// inactive, and it is switched on last.
        /// </summary>
        private static ParticleController Particles(ParticleSystem system)
        {
            GameObject gameObject = system.gameObject;
            gameObject.AddComponent<Renderer>();
            ParticleController controller = gameObject.AddComponent<ParticleController>();
            BonusMenuScene.Serialize(controller, "currentLayer", ParticleController.LayerPosition.popUpLayer);
            gameObject.SetActive(true);
            return controller;
        }

        [Fact]
        public void ParticlesTakeTheirLayerAndAreRemovedOnDisable()
        {
            ParticleController controller = Particles(BonusMenuScene.Inactive("Sparks").AddComponent<ParticleSystem>());
            // The pop-up layer is expected to give the renderer sorting order 3.
            Assert.Equal(3, controller.GetComponent<Renderer>().sortingOrder);
            controller.gameObject.SetActive(false);
            // Unity's == reports destroyed objects as null, so this checks the object was removed.
            Assert.True(controller.gameObject == null);
        }

        [Fact]
        public void ParticlesOnlyHiddenAreStoppedAndCleared()
        {
            ParticleSystem system = BonusMenuScene.Inactive("Sparks").AddComponent<ParticleSystem>();
            // Five particles are seeded so that a count of 0 afterwards proves they were cleared.
            system.particleCount = 5;
            ParticleController controller = Particles(system);
            controller.removeWhenDisable = false;
            controller.hideWhenDisable = true;
            system.gameObject.SetActive(false);
            Assert.False(system.gameObject == null);
            Assert.True(system.isStopped);
            Assert.Equal(0, system.particleCount);
            Assert.False(system.enableEmission);
            Assert.False(system.playOnAwake);
        }
    }
}
