// Stands in for the FIT SDK file MesgDefinitionSource.swift.
