// Stands in for the FIT SDK file DeveloperFieldDefinition.cs.
