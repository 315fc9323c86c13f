// Stands in for the FIT SDK file MesgDefinition.cs.
