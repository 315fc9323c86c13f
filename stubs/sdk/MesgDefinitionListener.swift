// Stands in for the FIT SDK file MesgDefinitionListener.swift.
