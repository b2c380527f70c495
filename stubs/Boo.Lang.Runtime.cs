// Stand-in for Boo's runtime, which UnityScript's converted scripts name in a using line: nothing in
// src/ calls it, so this empty namespace only lets those lines stand.
namespace Boo.Lang.Runtime { }
