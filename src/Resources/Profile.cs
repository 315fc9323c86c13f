// placeholder Profile.cs
