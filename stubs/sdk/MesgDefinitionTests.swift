// Stands in for the FIT SDK file MesgDefinitionTests.swift.
