// Stand-in for the visual scripting package: src/ names only its namespace.
namespace HutongGames.PlayMaker { }
