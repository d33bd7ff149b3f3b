using System;
using System.IO;
using System.Reflection;
using GamePlayer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Each test starts from an empty world, an empty PlayerPrefs store and the game's statics as first loaded.</summary>
	public abstract class GameTest
	{
		protected readonly StringWriter Output = new StringWriter();

		/// <summary>The skill-ring prefab on CubeMotor's seven ring fields of "Action Main Character".</summary>
		protected const string Rings = @"prefab Ring Renderer
set ""Action Main Character"".CubeMotor.InstantiateSkillRingA @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingB @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingC @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingRedA @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingRedB @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingRedC @Ring
set ""Action Main Character"".CubeMotor.InstantiateSkillRingRedD @Ring
";

		protected GameTest()
		{
			Host.Reset(null);
			Host.Output = Output;
			foreach (Type type in typeof(CubeMotor).Assembly.GetTypes())
			{
				if (type.IsGenericTypeDefinition) continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
			}
		}

		/// <summary>Runs player commands, one a line, and fails on a line the player could not take.</summary>
		protected void Play(string commands)
		{
			new Player().Run(commands);
			Assert.DoesNotContain("] line ", Output.ToString());
		}
	}
}
